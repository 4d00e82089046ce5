/*
 * When Global.volcanoworld is 5 or more, plays the button's "5" animation each frame and loads
 * Vlevel5 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL5 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 5)
		{
			this.Levelbutton.Play("5");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 5)
		{
			Application.LoadLevel("Vlevel5");
		}
	}
}
