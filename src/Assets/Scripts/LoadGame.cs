/*
 * Clicking this object's collider loads the MainMenu scene, replacing the current one.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadGame : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("MainMenu");
	}
}
