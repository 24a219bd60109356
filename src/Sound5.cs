/*
 * Stops the attached audio at start, then plays it whenever the static hit flag is set, clearing
 * the flag.
 */
using UnityEngine;

[System.Serializable]
public class Sound5 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool hit;
	
	public virtual void Start()
	{
		audio.Stop();
	}
	
	public virtual void Update()
	{
		if (hit)
		{
			audio.Play();
			hit = false;
		}
	}
}
