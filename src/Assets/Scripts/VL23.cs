/*
 * When Global.volcanoworld is 23 or more, plays the button's "23" animation each frame and loads
 * Vlevel23 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL23 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 23)
		{
			this.Levelbutton.Play("23");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 23)
		{
			Application.LoadLevel("Vlevel23");
		}
	}
}
