/*
 * Drives the attached Rigidbody along x at a set speed, which is 12 unless receiveSpeed changes
 * it.
 */
using System;
using UnityEngine;
[Serializable]
public class cameravelocity : MonoBehaviour
{
	private float speed;
	public cameravelocity()
	{
		speed = 12;
	}
	public virtual void Update()
	{
		// Only x is overwritten each frame; y and z keep whatever the physics gave them.
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		velocity.x = speed;
		GetComponent<Rigidbody>().velocity = velocity;
	}
	public virtual void receiveSpeed(float theSpeed)
	{
		speed = theSpeed;
	}
	public virtual void Main()
	{
	}
}
