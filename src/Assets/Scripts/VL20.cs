/*
 * When Global.volcanoworld is 20 or more, plays the button's "20" animation each frame and loads
 * Vlevel20 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL20 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 20)
		{
			this.Levelbutton.Play("20");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 20)
		{
			Application.LoadLevel("Vlevel20");
		}
	}
}
