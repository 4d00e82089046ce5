/*
 * When Global.volcanoworld is 8 or more, plays the button's "8" animation each frame and loads
 * Vlevel8 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL8 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 8)
		{
			this.Levelbutton.Play("8");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 8)
		{
			Application.LoadLevel("Vlevel8");
		}
	}
}
