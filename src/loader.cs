/*
 * Caps the frame rate at 60 and then moves straight on to the "menu" scene.
 */
using System;
using UnityEngine;
[Serializable]
public class loader : MonoBehaviour
{
	public loader()
	{
	}
	public virtual void Start()
	{
		Application.targetFrameRate = 60;
		Application.LoadLevel("menu");
	}
	public virtual void Main()
	{
	}
}
