/*
 * When Global.volcanoworld is 18 or more, plays the button's "18" animation each frame and loads
 * Vlevel18 on click.
 */
using System;
using UnityEngine;

[Serializable]
public class VL18 : MonoBehaviour
{
	public tk2dSpriteAnimator Levelbutton;

	public virtual void Update()
	{
		if (Global.volcanoworld >= 18)
		{
			this.Levelbutton.Play("18");
		}
	}

	public virtual void OnMouseDown()
	{
		if (Global.volcanoworld >= 18)
		{
			Application.LoadLevel("Vlevel18");
		}
	}
}
