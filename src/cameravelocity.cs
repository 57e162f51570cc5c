using System;
using UnityEngine;
/// <summary>
/// Keeps the body moving along x at a set speed every frame; y and z keep whatever velocity physics
/// gives them.
/// </summary>
[Serializable]
public class cameravelocity : MonoBehaviour
{
	private float speed;
	public cameravelocity()
	{
		// Starting x speed is 12 units per second until receiveSpeed changes it.
		speed = 12;
	}
	public virtual void Update()
	{
		float num = speed;
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		float num2;
		velocity.x = num2 = num;
		Vector3 velocity2;
		GetComponent<Rigidbody>().velocity = velocity2 = velocity;
	}
	public virtual void receiveSpeed(float theSpeed)
	{
		speed = theSpeed;
	}
	public virtual void Main()
	{
	}
}
