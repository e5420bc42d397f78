// Stand-in for the bike physics controller: speed follows throttle, brake and drag, and moves the bike forward.
using System;
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	public float accelFwd;
	public float accelBack;
	public float steerAmount;
	public float speed;
	public bool shift;

	const float Throttle = 8f;
	const float Brake = 20f;
	const float Drag = 1f;
	const float MaxSpeed = 30f;

	void Update()
	{
		speed += (accelFwd * Throttle - Math.Abs(accelBack) * Brake - Drag) * Time.deltaTime;
		speed = Math.Max(0f, Math.Min(MaxSpeed, speed));
		transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
	}
}
