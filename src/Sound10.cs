/*
 * Plays the attached audio whenever another script sets the static hit flag, then clears it.
 */
using UnityEngine;

[System.Serializable]
public class Sound10 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool hit;
	
	public virtual void Start()
	{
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
