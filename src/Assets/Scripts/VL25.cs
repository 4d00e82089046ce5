/*
 * When Global.volcanoworld is 25 or more, plays the button's "25" animation each frame and loads
 * Vlevel25 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL25 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 25)
		{
			this.Levelbutton.Play("25");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 25)
		{
			Application.LoadLevel("Vlevel25");
		}
	}
}
