/*
 * Animates a ball whose movement is chosen by move: it drops 0.4 units a frame at 0, takes one of
 * four rightward paths after hitting the collider named DudeTrap, and stops at 5 when
 * Score.gameover is set. Paused frames (Player.paused) change nothing. A ball that gets past x =
 * 16 under y = 2.5 sets Score.scorecheck, raises SounsState.hit and is destroyed; above y = 2.5 or
 * under y = -8 it sets Score.gameover.
 */
using System;
using UnityEngine;

[Serializable]
public class Bal3 : MonoBehaviour
{
	private int move;

	private bool miss = false;

	private int chance = 0;

	public virtual void Start()
	{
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

				// At exactly y = 2.5 neither branch matches, so the ball keeps flying right.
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
	/// Thresholds are checked top to bottom with strict comparisons; for example, contact at y =
	/// -6.2 skips the first two branches and sets move 4, a gentle 0.07 climb per frame.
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
