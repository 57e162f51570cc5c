/*
 * Keeps its GameObject alive across scene loads once Start has run.
 */
using System;
using UnityEngine;
[Serializable]
public class musicmanager : MonoBehaviour
{
	public musicmanager()
	{
	}
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	public virtual void Main()
	{
	}
}
