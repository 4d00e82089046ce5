/*
 * When Global.volcanoworld is 7 or more, plays the button's "7" animation each frame and loads
 * Vlevel7 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL7 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 7)
		{
			this.Levelbutton.Play("7");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 7)
		{
			Application.LoadLevel("Vlevel7");
		}
	}
}
