/*
 * Plays the attached audio once if the geluidaan preference is 0, or stops it if it is 1; other
 * values leave once set, so it keeps checking.
 */
using UnityEngine;

[System.Serializable]
public class Sound4 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool once = true;
	
	public virtual void Start()
	{
		once = true;
	}
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("geluidaan") == 0 && once)
		{
			audio.Play();
			once = false;
		}
		if (PlayerPrefs.GetInt("geluidaan") == 1 && once)
		{
			audio.Stop();
			once = false;
		}
	}
}
