/*
 * Fades a sprite overlay from half alpha at deltaTime/2 per second, toward a floor that depends on
 * the mode. When the scene has no object named "Player", the overlay is in menu mode and settles
 * near 0.25. In a game it fades out fully and hides its renderer. After gameOverFlash it resets to
 * 0.5 and settles near 0.35.
 */
using System;
using UnityEngine;
[Serializable]
public class flasher : MonoBehaviour
{
	public GameObject gameOverText;
	private bool gameOver;
	private bool isMenu;
	private GameObject player;
	public GameObject buttons;
	public GameObject pause_button;
	public GameObject pause_buttonGUI;
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		if ((UnityEngine.Object)player == (UnityEngine.Object)null)
		{
			isMenu = true;
		}
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = 0.5f;
		GetComponent<SpriteRenderer>().color = color;
	}
	public virtual void Update()
	{
		if (!isMenu)
		{
			if (!(GetComponent<SpriteRenderer>().color.a <= 0) && !gameOver)
			{
				Color color = GetComponent<SpriteRenderer>().color;
				// At a rate of 0.5 per second, a flash starting at 0.5 is gone in about one
				// second, and the game-over fade down to 0.35 takes about 0.3 s.
				color.a -= Time.deltaTime / 2;
				GetComponent<SpriteRenderer>().color = color;
			}
			if (!(GetComponent<SpriteRenderer>().color.a <= 0.35f) && gameOver)
			{
				Color color = GetComponent<SpriteRenderer>().color;
				color.a -= Time.deltaTime / 2;
				GetComponent<SpriteRenderer>().color = color;
			}
			if (!(GetComponent<SpriteRenderer>().color.a > 0) && GetComponent<SpriteRenderer>().enabled && !gameOver)
			{
				GetComponent<SpriteRenderer>().enabled = false;
			}
			// Re-enables the renderer whenever alpha is still positive, so code elsewhere that
			// disables it mid-fade is undone on the next frame.
			if (!(GetComponent<SpriteRenderer>().color.a <= 0) && !GetComponent<SpriteRenderer>().enabled && !gameOver)
			{
				GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else if (!(GetComponent<SpriteRenderer>().color.a <= 0.25f))
		{
			Color color = GetComponent<SpriteRenderer>().color;
			color.a -= Time.deltaTime / 2;
			GetComponent<SpriteRenderer>().color = color;
		}
	}
	public virtual void gameOverFlash()
	{
		Color color = GetComponent<SpriteRenderer>().color;
		color.a = 0.5f;
		GetComponent<SpriteRenderer>().color = color;
		GetComponent<SpriteRenderer>().enabled = true;
		gameOver = true;
		gameOverText.SetActive(true);
		pause_button.SetActive(false);
		pause_buttonGUI.SetActive(false);
		buttons.SetActive(true);
	}
	public virtual void Main()
	{
	}
}
