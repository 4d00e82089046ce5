/*
 * Eases this object's x and y toward the target Transform each frame using SmoothDamp, leaving z
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;

	public float smoothTime = 0.3f;

	private Transform thisTransform;

	/// <summary>
	/// Per-axis current speed that SmoothDamp reads and updates by ref between frames.
	/// </summary>
	private Vector2 velocity;

	public virtual void Start()
	{
		this.thisTransform = base.transform;
	}

	public virtual void Update()
	{
		Vector3 position = this.thisTransform.position;
		position.x = Mathf.SmoothDamp(position.x, this.target.position.x, ref this.velocity.x, this.smoothTime);
		position.y = Mathf.SmoothDamp(position.y, this.target.position.y, ref this.velocity.y, this.smoothTime);
		this.thisTransform.position = position;
	}
}
