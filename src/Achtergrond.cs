/*
 * Drifts the object left 0.005 units per frame, wrapping it to x = 40 once it passes x = -45.
 */
using System;
using UnityEngine;

[Serializable]
public class Achtergrond : MonoBehaviour
{
	public virtual void Start()
	{}

	public virtual void Update()
	{
		Vector3 local = transform.position;
		local.x -= 0.005f;
		transform.position = local;

		if(transform.position.x < -45)
		{
			Vector3 reset = transform.position;
			reset.x = 40;
			transform.position = reset;
		}
	}
}
