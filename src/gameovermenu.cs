/*
 * Handles the game-over buttons of the main game. Replay reloads the current scene, and home asks
 * the googleAds object to hide its ad before loading "menu". Presses are hit-tested against the
 * main camera's GUILayer, and the R and H keys do the same in frames where no press was accepted.
 */
using System;
using UnityEngine;
[Serializable]
public class gameovermenu : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	public GameObject replay_button;
	public GameObject home_button;
	public GameObject googleAds;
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
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "replayGUI")
				{
					replay_button.GetComponent<Animator>().Play("replay_pressed");
					Application.LoadLevel(Application.loadedLevelName);
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "homeGUI")
				{
					home_button.GetComponent<Animator>().Play("home_pressed");
					// DontRequireReceiver keeps SendMessage from logging an error when nothing on
					// googleAds handles HideAd.
					googleAds.SendMessage("HideAd", SendMessageOptions.DontRequireReceiver);
					Application.LoadLevel("menu");
				}
			}
		}
		else if (Input.GetKeyDown("r"))
		{
			replay_button.GetComponent<Animator>().Play("replay_pressed");
			Application.LoadLevel(Application.loadedLevelName);
		}
		else if (Input.GetKeyDown("h"))
		{
			home_button.GetComponent<Animator>().Play("home_pressed");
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
