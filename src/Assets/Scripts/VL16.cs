/*
 * When Global.volcanoworld is 16 or more, plays the button's "16" animation each frame and loads
 * Vlevel16 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL16 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 16)
		{
			this.Levelbutton.Play("16");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 16)
		{
			Application.LoadLevel("Vlevel16");
		}
	}
}
