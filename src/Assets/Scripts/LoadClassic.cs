/*
 * Clicking this object's collider loads the ClassicMode scene, replacing the current one.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadClassic : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("ClassicMode");
	}
}
