/*
 * Plays a sound and adds one to Global.pipescore the first time a Dragon-tagged collider enters.
 */
using System;
using UnityEngine;

[Serializable]
public class Pingme : MonoBehaviour
{
	public int once;

	public virtual void OnTriggerEnter(Collider thing)
	{
		if (thing.tag == "Dragon" && once == 0)
		{
			base.audio.Play();
			Global.pipescore++;
			once = 1;
		}
	}
}
