/*
 * Spawns timed waves of ball objects from three templates. Each frame `Update` counts `timer`
 * down. When it drops below zero and `Score.gameover` is false, a random roll picks one of two
 * wave tables. The current `state` then picks the clones to create, their heights and the delay
 * before the next wave. `state` climbs by one per wave. Once it passes 34 it falls back to 5, so
 * after the first few waves the pattern keeps looping.
 */
using UnityEngine;

[System.Serializable]
public class BallRespawn : MonoBehaviour
{
	/// <summary>
	/// Templates cloned by the waves; each wave uses some mix of these three.
	/// </summary>
	public GameObject bal1;
	public GameObject bal2;
	public GameObject bal3;
	/// <summary>
	/// Each Instantiate call overwrites this, so after any wave it refers to the last clone created
	/// in that wave; nothing in this class reads it.
	/// </summary>
	public GameObject balprefab;
	/// <summary>
	/// Wave counter that picks the pattern. It starts at 0 and climbs by one per wave up to 35,
	/// where the next wave resets it. Any value of 1 or below, including negatives, uses the lowest
	/// pattern.
	/// </summary>
	public int state = 0;
	/// <summary>
	/// Seconds left until the next wave. It starts at 0, so the first frame already brings it below
	/// zero and spawns at once.
	/// </summary>
	public float timer = 0;
	/// <summary>
	/// Roll from 0 to 19 that picks between the two wave tables.
	/// </summary>
	private int chance;
	void Start ()
	{
		
	}
	
	/// <summary>
	/// Runs every frame. A wave fires only when the countdown has gone negative. Each wave block
	/// sets the next delay, so the countdown restarts only after a wave has spawned.
	/// </summary>
	void Update ()
	{
		// Example: with timer at 0.01 and a 0.016 s frame, timer becomes -0.006 and a wave fires
		// this frame.
		timer = timer - Time.deltaTime;
		// While gameover is true, timer stays negative and the roll repeats each frame without
		// spawning, so a wave fires on the first frame after gameover turns false.
		if (timer < 0) {  
			// The int overload of Random.Range excludes the upper bound, giving 0 to 19. Values 0
			// to 9 use the first table and 10 to 19 the second, about even odds each.
			chance = Random.Range (0, 20);
			// The blocks below are checked from the highest state down, and each one changes state
			// before the next test. A lower range never matches a raised value, but the reset and
			// overlapping ranges can run two blocks in one frame.
			if (chance < 10 && Score.gameover == false) {
				// Reset: state becomes 5, so the (4,6] block further down also runs this frame.
				// Example: 35 spawns this bal3, then two bal1, and leaves state at 6 with timer
				// 1.4.
				if (state > 34) {
					state = 5;
					timer = 1.2f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				// Both this range and the next cover 31 to 33. From 31 or 32, this block raises
				// state into the next one's range, so both waves spawn in the same frame and the
				// next block's 1.2 s delay replaces 1.5 s. Example: 31 spawns four clones here and
				// three more below, ending at 33.
				if (state > 30 && state <= 34) {
					state++;
					timer = 1.5f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 45, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 35, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				// From 33, the block above raises state to 34, so this block is skipped.
				if (state > 30 && state <= 33) {
					state++;
					timer = 1.2f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 37, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 27 && state <= 30) {
					state++;
					timer = 1.2f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 24 && state <= 27) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 30, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 21 && state <= 24) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 18 && state <= 21) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 22, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 15 && state <= 18) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 22, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 13 && state <= 15) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 30, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 11 && state <= 13) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 23, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 9 && state <= 11) {
					state++;
					timer = 1.2f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 6 && state <= 9) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 4 && state <= 6) {
					state++;
					timer = 1.4f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 1 && state <= 4) {
					state++;
					timer = 1.5f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				// Entry pattern for the first waves: from 0, it spawns one bal1, sets state to 1
				// and waits 1.8 s before the next wave.
				if (state <= 1) {
					state++;
					timer = 1.8f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
			}
			
			// Second table, for rolls 10 to 19. It has the same state ranges and top-down order as
			// the first, with different templates, heights and delays. Both tables advance the
			// same counter, so the roll changes only the wave's contents, never the progression.
			if (chance > 9 && Score.gameover == false) {
				
				
				// Reset in this table: state becomes 5, then the (4,6] block below also runs. From
				// 35 this frame spawns bal1 and bal3, then two bal1 at heights 15 and 22, and ends
				// at state 6 with timer 1.4.
				if (state > 34) {
					state = 5;
					timer = 1.2f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal3, new Vector3 (-9, 30, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				// As in the first table, starting at 31 or 32 also runs the next block in the same
				// frame, and its 1.5 s delay is the one that stays.
				if (state > 30 && state <= 34) {
					state++;
					timer = 1.5f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 43, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 35, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 30 && state <= 33) {
					state++;
					timer = 1.5f;
					balprefab = Instantiate (bal3, new Vector3 (-9, 37, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal3, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 27 && state <= 30) {
					state++;
					timer = 1.4f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 30, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				
				
				if (state > 24 && state <= 27) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 21 && state <= 24) {
					state++;
					timer = 1.8f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 38, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal3, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				if (state > 18 && state <= 21) {
					state++;
					// Shortest delay in either table: waves from states 19 to 21 in this table
					// come one second apart.
					timer = 1.0f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 15 && state <= 18) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 19, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 13 && state <= 15) {
					state++;
					timer = 1.4f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 28, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 11 && state <= 13) {
					state++;
					timer = 1.6f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 35, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 9 && state <= 11) {
					state++;
					timer = 1.3f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal2, new Vector3 (-9, 25, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 6 && state <= 9) {
					state++;
					timer = 1.4f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 4 && state <= 6) {
					state++;
					timer = 1.4f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
					balprefab = Instantiate (bal1, new Vector3 (-9, 22, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				if (state > 1 && state <= 4) {
					state++;
					timer = 1.5f;
					balprefab = Instantiate (bal2, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
				// Same entry step as the first table: one bal1 at height 15, a 1.8 s delay, and
				// state moves up by one.
				if (state <= 1) {
					state++;
					timer = 1.8f;
					balprefab = Instantiate (bal1, new Vector3 (-9, 15, 0), Quaternion.Euler (new Vector3 (0, 0, 180))) as GameObject;
				}
				
			}
		}
	}
}
