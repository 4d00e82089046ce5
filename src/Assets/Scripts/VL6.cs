/*
 * When Global.volcanoworld is 6 or more, plays the button's "6" animation each frame and loads
 * Vlevel6 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL6 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 6)
		{
			this.Levelbutton.Play("6");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 6)
		{
			Application.LoadLevel("Vlevel6");
		}
	}
}
