/*
 * Runs the main menu: each new press is hit-tested against the main camera's GUILayer and
 * dispatched by element name. Play loads "game", and the two hero entries load "menu" or
 * "blue_menu". ConfigGUI and select_heroGUI swap the main buttons, title, high score and GUI
 * textures for the config panel or creditos_menu, and exitGUI reverses this. The settings Musica,
 * Frases and Efectos are stored as PlayerPrefs ints toggled between 1 and 0, each with its paloma
 * object kept in step. Musica also switches playback through the MusicControl on the
 * "musicmanager" object.
 */
using System;
using UnityEngine;
[Serializable]
public class menu : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	public GameObject play_button;
	public GameObject select_hero_button;
	public GameObject creditos_menu;
	public GameObject config_menu;
	public GameObject configGUI;
	public GameObject select_heroGUI;
	public GameObject highscore;
	public GameObject title;
	public GameObject GUITextures;
	public GameObject exit_button;
	public GameObject buttons;
	public GameObject exitGUI;
	public GameObject palomaMusica;
	public GameObject palomaFrases;
	public GameObject PalomaEfectos;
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
					play_button.GetComponent<Animator>().Play("play_button_pressed");
					Application.LoadLevel("game");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "Musica")
				{
					// A missing key reads as 1, so with no saved value the setting counts as on
					// and the first press turns it off.
					if (PlayerPrefs.GetInt("Musica", 1) == 1)
					{
						((MusicControl)GameObject.Find("musicmanager").GetComponent(typeof(MusicControl))).MusicaPlay(false);
						PlayerPrefs.SetInt("Musica", 0);
						palomaMusica.SetActive(false);
					}
					else
					{
						((MusicControl)GameObject.Find("musicmanager").GetComponent(typeof(MusicControl))).MusicaPlay(true);
						PlayerPrefs.SetInt("Musica", 1);
						palomaMusica.SetActive(true);
					}
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "Frases")
				{
					if (PlayerPrefs.GetInt("Frases", 1) == 1)
					{
						PlayerPrefs.SetInt("Frases", 0);
						palomaFrases.SetActive(false);
					}
					else
					{
						PlayerPrefs.SetInt("Frases", 1);
						palomaFrases.SetActive(true);
					}
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "Efectos")
				{
					if (PlayerPrefs.GetInt("Efectos", 1) == 1)
					{
						PlayerPrefs.SetInt("Efectos", 0);
						PalomaEfectos.SetActive(false);
					}
					else
					{
						PlayerPrefs.SetInt("Efectos", 1);
						PalomaEfectos.SetActive(true);
					}
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "ConfigGUI")
				{
					buttons.SetActive(false);
					GUITextures.SetActive(false);
					highscore.SetActive(false);
					title.SetActive(false);
					config_menu.SetActive(true);
					configGUI.SetActive(true);
					select_heroGUI.SetActive(false);
					exitGUI.SetActive(true);
					// Only the settings that are on get their paloma activated here; the palomas
					// of settings that are off are left as they are.
					if (PlayerPrefs.GetInt("Efectos", 1) == 1)
					{
						PalomaEfectos.SetActive(true);
					}
					if (PlayerPrefs.GetInt("Frases", 1) == 1)
					{
						palomaFrases.SetActive(true);
					}
					if (PlayerPrefs.GetInt("Musica", 1) == 1)
					{
						palomaMusica.SetActive(true);
					}
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "select_heroGUI")
				{
					select_hero_button.GetComponent<Animator>().Play("select_hero_button_pressed");
					buttons.SetActive(false);
					GUITextures.SetActive(false);
					highscore.SetActive(false);
					title.SetActive(false);
					creditos_menu.SetActive(true);
					exitGUI.SetActive(true);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "exitGUI")
				{
					// Exit closes both the config and creditos panels and restores select_heroGUI
					// and the main items, so it works as the back button for either panel.
					exit_button.GetComponent<Animator>().Play("exit_button_pressed");
					buttons.SetActive(true);
					GUITextures.SetActive(true);
					highscore.SetActive(true);
					title.SetActive(true);
					creditos_menu.SetActive(false);
					select_heroGUI.SetActive(true);
					exitGUI.SetActive(false);
					config_menu.SetActive(false);
					configGUI.SetActive(false);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "green_heroGUI")
				{
					Application.LoadLevel("menu");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "blue_heroGUI")
				{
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
