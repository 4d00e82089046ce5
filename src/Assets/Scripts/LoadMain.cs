/*
 * Clicking this object's collider loads the WorldSelect scene, replacing the current one.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadMain : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("WorldSelect");
	}
}
