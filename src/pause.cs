/*
 * Pauses and resumes the main game scene from on-screen controls hit-tested against the main
 * camera's GUILayer, with keyboard shortcuts as well. Pausing hides the pause button, shows the
 * flash sprite at half alpha and the pause menu, deactivates the player if one is set, and freezes
 * time; start reverses this. Replay and home clear the pause state before loading the current
 * scene or "menu", and home also asks googleAds to hide its ad. P toggles pause, R replays and H
 * goes home, and keys are read only in frames with no accepted press.
 */
using System;
using UnityEngine;
[Serializable]
public class pause : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	/// <summary>
	/// Guards each branch so the pause changes apply once and the resume steps run only while the
	/// game is actually paused.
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
	public GameObject googleAds;
	public virtual void Start()
	{
		guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
	public virtual void Update()
	{
		// && binds tighter than ||: mouse clicks always pass, while touches pass only after all
		// fingers have lifted since the last accepted press.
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
						// Update still runs at a time scale of 0, so this script keeps answering
						// input while the game is frozen.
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
						// Time.timeScale persists across scene loads, so it is restored before
						// LoadLevel. The flash and player are left alone here because the scene is
						// about to be reloaded.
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
					googleAds.SendMessage("HideAd", SendMessageOptions.DontRequireReceiver);
					Application.LoadLevel("menu");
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
		else if (Input.GetKeyDown("p") && (UnityEngine.Object)player != (UnityEngine.Object)null)
		{
			// The P shortcut works only when a player is set, so a scene without one cannot be
			// paused by key. It plays the start animation in both directions.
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
			else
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
				Time.timeScale = 0;
				paused = true;
			}
		}
		else if (Input.GetKeyDown("r"))
		{
			// R and H repeat the replay and home button actions, including resetting the time
			// scale before loading.
			p_replay_button.GetComponent<Animator>().Play("replay_pressed");
			if (paused)
			{
				pause_button.SetActive(true);
				pause_menu.SetActive(false);
				pause_menuGUI.SetActive(false);
				Time.timeScale = 1;
				paused = false;
			}
			Application.LoadLevel(Application.loadedLevelName);
		}
		else if (Input.GetKeyDown("h"))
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
			googleAds.SendMessage("HideAd", SendMessageOptions.DontRequireReceiver);
			Application.LoadLevel("menu");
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
