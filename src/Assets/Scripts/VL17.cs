/*
 * When Global.volcanoworld is 17 or more, plays the button's "17" animation each frame and loads
 * Vlevel17 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL17 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 17)
		{
			this.Levelbutton.Play("17");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 17)
		{
			Application.LoadLevel("Vlevel17");
		}
	}
}
