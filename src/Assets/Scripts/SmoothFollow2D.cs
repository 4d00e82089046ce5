using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;

	public float smoothTime = 0.3f;

	private Transform thisTransform;

	private Vector2 velocity;

	public virtual void Start()
	{
		this.thisTransform = base.transform;
	}

	public virtual void Update()
	{
		float num = Mathf.SmoothDamp(this.thisTransform.position.x, this.target.position.x, ref this.velocity.x, this.smoothTime);
		Vector3 vector = this.thisTransform.position;
		vector.x = num;
		this.thisTransform.position = vector;
		num = Mathf.SmoothDamp(this.thisTransform.position.y, this.target.position.y, ref this.velocity.y, this.smoothTime);
		vector = this.thisTransform.position;
		vector.y = num;
		this.thisTransform.position = vector;
	}
}
