/*
 * Slides this object left at Global.spikespeed units per second while Global.gamestarted equals 1.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveSpikesLeft : MonoBehaviour
{
	public virtual void Update()
	{
		if (Global.gamestarted == 1)
		{
			base.transform.Translate(-Vector3.right * Global.spikespeed * Time.deltaTime);
		}
	}
}
