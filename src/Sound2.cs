using UnityEngine;

/// <summary>
/// Setting the static hit plays this clip once at the next Update.
/// </summary>
[System.Serializable]
public class Sound2 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool hit = new bool();
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hit, true))
		{
			audio.Play();
			hit = false;
		}
	}
}
