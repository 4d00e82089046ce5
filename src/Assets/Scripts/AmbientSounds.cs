/*
 * Keeps this object's audio playing across scene loads, then destroys it once the WorldSelect
 * scene is loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class AmbientSounds : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.transform.gameObject);
		base.audio.Play();
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName == "WorldSelect")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
