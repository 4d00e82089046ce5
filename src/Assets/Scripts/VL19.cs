/*
 * When Global.volcanoworld is 19 or more, plays the button's "19" animation each frame and loads
 * Vlevel19 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL19 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 19)
		{
			this.Levelbutton.Play("19");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 19)
		{
			Application.LoadLevel("Vlevel19");
		}
	}
}
