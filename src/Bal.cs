/*
 * Moves a ball each frame according to move: 0 drops it 0.4 units, 1 to 4 carry it right with
 * differing climbs, and 5 (set on game over) holds it still; nothing runs while Player.paused is
 * set. Passing x = 16 below y = 2.5 sets Score.scorecheck, raises SounsState.hit and destroys the
 * ball, while passing it higher or sinking under y = -8 sets Score.gameover. Once game over is
 * seen, Sound5.hit is raised at most once per ball, and only when geluidaan is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Bal : MonoBehaviour
{
	private int move;

	[NonSerialized]
	public static int level = 0;

	private bool miss = false;

	private int chance = 0;

	public virtual void Start()
	{
		level = 0;
	}		

	public virtual void Update()
	{
		if(!Player.paused)
		{
			
			if(move == 0)
			{
				Vector3 local = transform.position;
				local.y -= 0.4f;
				transform.position = local;
			}

			if(move == 4)
			{
				Vector3 local2 = transform.position;
				local2.x += 0.8f;
				transform.position = local2;

				Vector3 local3 = transform.position;
				local3.y += 0.07f;
				transform.position = local3;
			}

			if(move == 3)
			{
				Vector3 local4 = transform.position;
				local4.x += 1;
				transform.position = local4;

				Vector3 local5 = transform.position;
				local5.y += 0.32f;
				transform.position = local5;
			}

			if(move == 2)
			{
				Vector3 local6 = transform.position;
				local6.x += 0.8f;
				transform.position = local6;

				Vector3 local7 = transform.position;
				local7.y += 0.15f;
				transform.position = local7;
			}

			if(move == 1)
			{
				Vector3 local8 = transform.position;
				local8.x += 0.8f;
				transform.position = local8;
			}

            if(transform.position.x > 16)
            {
            	if(transform.position.y > 2.5f)
            	{
            		Score.gameover = true;
            	}

				if(transform.position.y < 2.5f)
				{
					Score.scorecheck = 1;

					chance = UnityEngine.Random.Range(0,20);

					SounsState.hit = true;
					Destroy(gameObject);
				}
			}

			if(transform.position.y < -8)
			{
				Score.gameover = true;
			}
			
			if(Score.gameover)
			{
				move = 5;
				if(PlayerPrefs.GetInt("geluidaan") == 0)
				{
					if(!miss)
					{
						Sound5.hit = true;
						miss = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Chooses the flight from the height at contact with DudeTrap: above -4.6 gives move 3 (1
	/// right, 0.32 up per frame), -4.6 to -5.9 gives 2, -5.9 to -7.34 gives 4, and any other
	/// height, including exactly -4.6, keeps move 1, flat flight.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.name == "DudeTrap")
		{
			move = 1;
			if(transform.position.y > -4.6f)
			{
				move = 3;
			}

			if(transform.position.y < -4.6f)
			{
				if(transform.position.y > -5.9f)
				{
					move = 2;
				}
			}

			if(transform.position.y < -5.9f)
			{
				if(transform.position.y > -7.34f)
				{
					move = 4;
				}
			}

			if(PlayerPrefs.GetInt("geluidaan") == 0)
			{
				Sound1.hit = true;
			}
		}
	}
}
