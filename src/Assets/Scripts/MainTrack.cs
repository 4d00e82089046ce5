/*
 * Plays music that persists across scene loads, destroying itself when more than one Music-tagged
 * object exists or when VolcanoSelect loads.
 */
using System;
using UnityEngine;

[Serializable]
public class MainTrack : MonoBehaviour
{
	public virtual void Awake()
	{
		if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		UnityEngine.Object.DontDestroyOnLoad(base.transform.gameObject);
		base.audio.Play();
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName == "VolcanoSelect")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
