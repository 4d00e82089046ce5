/*
 * When Global.volcanoworld is 24 or more, plays the button's "24" animation each frame and loads
 * Vlevel24 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL24 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 24)
		{
			this.Levelbutton.Play("24");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 24)
		{
			Application.LoadLevel("Vlevel24");
		}
	}
}
