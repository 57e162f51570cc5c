/*
 * Shows a sprite at alpha 0.25 and holds it for 1.25 s. It then fades at 0.5 per second and
 * destroys its GameObject once alpha reaches 0, about 1.75 s after Start.
 */
using System;
using UnityEngine;
[Serializable]
public class mobilecontrolgui : MonoBehaviour
{
	private float lifeCounter;
	public virtual void Start()
	{
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = 0.25f;
		GetComponent<SpriteRenderer>().color = color;
	}
	public virtual void Update()
	{
		lifeCounter += Time.deltaTime;
		if (!(lifeCounter <= 1.25f))
		{
			Color color = GetComponent<SpriteRenderer>().color;
			color.a -= Time.deltaTime / 2;
			GetComponent<SpriteRenderer>().color = color;
		}
		if (!(GetComponent<SpriteRenderer>().color.a > 0))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void Main()
	{
	}
}
