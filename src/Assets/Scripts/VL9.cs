/*
 * When Global.volcanoworld is 9 or more, plays the button's "9" animation each frame and loads
 * Vlevel9 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL9 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 9)
		{
			this.Levelbutton.Play("9");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 9)
		{
			Application.LoadLevel("Vlevel9");
		}
	}
}
