/*
 * Counts hit events and, each time the counter reaches 10, randomly picks a sound component and
 * sets its static hit flag. Update reads hit every frame. It advances the shared state counter and
 * the per-instance state2 counter, then draws chance when state hits 10. Sound6 to Sound8 are the
 * choices while state2 is below 5, and Sound9 to Sound12 afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class SounsState : MonoBehaviour
{
    [NonSerialized]
    public static Int32 state = 9;
    public Int32 state2 = 0;
    public Boolean once = true;
    [NonSerialized]
    public static Boolean hit = false;
    public Int32 chance = 0;

    public virtual void Start()
    {
        state = 9;
        state2 = 0;
        once = true;
    }

    public virtual void Update()
    {
        if (state > 10)
        {
            state = 0;
        }

        if (hit)
        {
            state = state + 1;
            state2 = state2 + 1;
            if (state == 10)
            {
                // Range with integers excludes the maximum, so chance is 0 to 19: 7 values pick
                // Sound6, 6 pick Sound7 and 7 pick Sound8.
                chance = UnityEngine.Random.Range(0, 20);
                if (state2 < 5)
                {
                    if (chance < 7)
                    {
                        // GetInt returns 0 for a missing key, so sounds play by default.
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound6.hit = true;
                        }

                        if (!once)
                        {
                            state = 0;
                        }

                        // After the first play state restarts at 1, later plays at 0. Example:
                        // Start sets 9, hit one makes 10 and plays, then hits two to ten return
                        // state to 10.
                        if (once)
                        {
                            state = 1;
                            once = false;
                        }
                    }

                    if (chance >= 7 && chance < 13)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound7.hit = true;
                        }

                        if (!once)
                        {
                            state = 0;
                        }

                        if (once)
                        {
                            state = 1;
                            once = false;
                        }
                    }

                    if (chance >= 13)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound8.hit = true;
                        }

                        if (!once)
                        {
                            state = 0;
                        }

                        if (once)
                        {
                            state = 1;
                            once = false;
                        }
                    }
                }

                // Only Start resets state2, so after five hits every draw uses this four-way table
                // of five values each.
                if (state2 >= 5)
                {
                    if (chance < 5)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound9.hit = true;
                        }

                        state = 0;
                    }

                    if (chance >= 5 && chance < 10)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound10.hit = true;
                        }

                        state = 0;
                    }

                    if (chance >= 10 && chance < 15)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound11.hit = true;
                        }

                        state = 0;
                    }

                    if (chance > 14)
                    {
                        if (PlayerPrefs.GetInt("geluidaan") == 0)
                        {
                            Sound12.hit = true;
                        }

                        state = 0;
                    }
                }
            }

            hit = false;
        }
    }

    public virtual void Main()
    {
    }
}
