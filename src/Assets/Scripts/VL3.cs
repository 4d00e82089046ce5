/*
 * When Global.volcanoworld is 3 or more, plays the button's "3" animation each frame and loads
 * Vlevel3 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL3 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 3)
		{
			this.Levelbutton.Play("3");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 3)
		{
			Application.LoadLevel("Vlevel3");
		}
	}
}
