/*
 * Drives the blue main menu by hit-testing each new press against the main camera's GUILayer and
 * acting on the name of the element hit. Play loads "blue_game". Select-hero hides the buttons,
 * title, high score and GUI textures and shows the hero picker, and exit reverses exactly those
 * six toggles. Picking the green hero loads "menu" and the blue hero reloads "blue_menu", so the
 * hero is chosen by which menu scene is loaded.
 */
using System;
using UnityEngine;
[Serializable]
public class blue_menu : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	public GameObject play_button;
	public GameObject select_hero_button;
	public GameObject select_hero_menu;
	public GameObject select_heroGUI;
	public GameObject highscore;
	public GameObject title;
	public GameObject GUITextures;
	public GameObject green_hero;
	public GameObject blue_hero;
	public GameObject exit_button;
	public GameObject buttons;
	public virtual void Start()
	{
		guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
	public virtual void Update()
	{
		// A mouse click always passes this test, while a touch passes only after every finger has
		// lifted since the last accepted press.
		if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && !touching)
		{
			touching = true;
			if ((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition) != (UnityEngine.Object)null)
			{
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "playGUI")
				{
					play_button.GetComponent<Animator>().Play("blue_play_button_pressed");
					Application.LoadLevel("blue_game");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "select_heroGUI")
				{
					select_hero_button.GetComponent<Animator>().Play("select_hero_button_pressed");
					buttons.SetActive(false);
					GUITextures.SetActive(false);
					highscore.SetActive(false);
					title.SetActive(false);
					select_hero_menu.SetActive(true);
					select_heroGUI.SetActive(true);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "exitGUI")
				{
					exit_button.GetComponent<Animator>().Play("exit_button_pressed");
					// Exit sets the same six objects that select-hero changed, each to the
					// opposite state, so a panel added to one branch needs its mirror in the
					// other.
					buttons.SetActive(true);
					GUITextures.SetActive(true);
					highscore.SetActive(true);
					title.SetActive(true);
					select_hero_menu.SetActive(false);
					select_heroGUI.SetActive(false);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "green_heroGUI")
				{
					green_hero.GetComponent<Animator>().Play("green_hero_button_pressed");
					Application.LoadLevel("menu");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "blue_heroGUI")
				{
					blue_hero.GetComponent<Animator>().Play("blue_hero_button_pressed");
					Application.LoadLevel("blue_menu");
				}
			}
		}
		if (Input.touchCount == 0)
		{
			touching = false;
		}
	}
	public virtual void Main()
	{
	}
}
