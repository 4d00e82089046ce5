/*
 * When Global.volcanoworld is 22 or more, plays the button's "22" animation each frame and loads
 * Vlevel22 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL22 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 22)
		{
			this.Levelbutton.Play("22");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 22)
		{
			Application.LoadLevel("Vlevel22");
		}
	}
}
