/*
 * Pauses and resumes the blue game scene from on-screen controls that are hit-tested against the
 * main camera's GUILayer. Pausing hides the pause button, shows the flash sprite at half alpha and
 * the pause menu, deactivates the player if one is set, and sets Time.timeScale to 0; start undoes
 * these steps. Replay and home first clear the pause state and then load the current scene or
 * "blue_menu".
 */
using System;
using UnityEngine;
[Serializable]
public class blue_pause : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	/// <summary>
	/// True between a pause press and the next start, replay or home press; it guards each branch
	/// so its changes are applied only once.
	/// </summary>
	private bool paused;
	public GameObject pause_button;
	public GameObject pause_buttonGUI;
	public GameObject pause_menu;
	public GameObject pause_menuGUI;
	public GameObject flash;
	public GameObject p_start_button;
	public GameObject p_replay_button;
	public GameObject p_home_button;
	public GameObject player;
	public virtual void Start()
	{
		guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && !touching)
		{
			touching = true;
			if ((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition) != (UnityEngine.Object)null)
			{
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "pauseGUI")
				{
					pause_button.GetComponent<Animator>().Play("pause_button_pressed");
					if (!paused)
					{
						pause_button.SetActive(false);
						Color color = flash.GetComponent<SpriteRenderer>().color;
						color.a = 0.5f;
						flash.GetComponent<SpriteRenderer>().color = color;
						flash.GetComponent<SpriteRenderer>().enabled = true;
						pause_menu.SetActive(true);
						pause_menuGUI.SetActive(true);
						if ((UnityEngine.Object)player != (UnityEngine.Object)null)
						{
							player.SetActive(false);
						}
						// Update keeps running at a time scale of 0, which is why the pause menu
						// still answers presses, while deltaTime-driven motion and fades stop.
						Time.timeScale = 0;
						paused = true;
					}
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "p_replayGUI")
				{
					p_replay_button.GetComponent<Animator>().Play("replay_pressed");
					if (paused)
					{
						pause_button.SetActive(true);
						pause_menu.SetActive(false);
						pause_menuGUI.SetActive(false);
						// Time.timeScale is global and persists across scene loads, so it is reset
						// to 1 before LoadLevel; otherwise the reloaded scene would start frozen.
						Time.timeScale = 1;
						paused = false;
					}
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "p_homeGUI")
				{
					p_home_button.GetComponent<Animator>().Play("home_pressed");
					if (paused)
					{
						pause_button.SetActive(true);
						pause_menu.SetActive(false);
						pause_menuGUI.SetActive(false);
						Time.timeScale = 1;
						paused = false;
					}
					Application.LoadLevel("blue_menu");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "p_startGUI")
				{
					p_start_button.GetComponent<Animator>().Play("start_button_pressed");
					if (paused)
					{
						pause_button.SetActive(true);
						flash.GetComponent<SpriteRenderer>().enabled = false;
						pause_menu.SetActive(false);
						pause_menuGUI.SetActive(false);
						if ((UnityEngine.Object)player != (UnityEngine.Object)null)
						{
							player.SetActive(true);
						}
						Time.timeScale = 1;
						paused = false;
					}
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
