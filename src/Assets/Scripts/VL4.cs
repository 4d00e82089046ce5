/*
 * When Global.volcanoworld is 4 or more, plays the button's "4" animation each frame and loads
 * Vlevel4 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL4 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 4)
		{
			this.Levelbutton.Play("4");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 4)
		{
			Application.LoadLevel("Vlevel4");
		}
	}
}
