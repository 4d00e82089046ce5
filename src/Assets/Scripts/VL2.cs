/*
 * When Global.volcanoworld is 2 or more, plays the button's "2" animation each frame and loads
 * Vlevel2 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL2 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 2)
		{
			this.Levelbutton.Play("2");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 2)
		{
			Application.LoadLevel("Vlevel2");
		}
	}
}
