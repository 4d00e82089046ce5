// Stand-in for 2D Toolkit's sprite animator: it remembers the clip it plays and says when one starts.
using System;
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clip;

	public void Play(string name)
	{
		if (clip == name) return;
		clip = name;
		Console.WriteLine("clip " + name + " on " + gameObject.name);
	}
}
