/*
 * When Global.volcanoworld is 21 or more, plays the button's "21" animation each frame and loads
 * Vlevel21 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL21 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 21)
		{
			this.Levelbutton.Play("21");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 21)
		{
			Application.LoadLevel("Vlevel21");
		}
	}
}
