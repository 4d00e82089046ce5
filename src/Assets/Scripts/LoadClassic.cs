using System;
using UnityEngine;

[Serializable]
public class LoadClassic : MonoBehaviour
{
	public LoadClassic()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel("ClassicMode");
	}

	public virtual void Main()
	{
	}
}
