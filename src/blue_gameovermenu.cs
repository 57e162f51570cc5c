/*
 * Handles presses on the blue game-over screen. Each new press is hit-tested against the main
 * camera's GUILayer, and the name of the element under the pointer picks the action. Replay
 * reloads the current scene and home loads "blue_menu". The plus and minus controls swap places
 * while showing or hiding the share buttons and animating the share block. The rate, retweet and
 * facebook entries only play their pressed animation.
 */
using System;
using UnityEngine;
[Serializable]
public class blue_gameovermenu : MonoBehaviour
{
	private GUILayer guiSelect;
	private bool touching;
	public GameObject rate_button;
	public GameObject replay_button;
	public GameObject home_button;
	public GameObject share_block;
	public GameObject plusGUI;
	public GameObject minusGUI;
	public GameObject retweet_button;
	public GameObject share_facebook;
	public GameObject share_buttons;
	public virtual void Start()
	{
		// Requires a main camera carrying a GUILayer, because Update dereferences guiSelect on
		// every accepted press.
		guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
	public virtual void Update()
	{
		// && binds tighter than ||, so a mouse click always passes. A touch passes only when
		// touching is false, and touching is cleared only in a frame with no touches, so a held
		// touch fires once.
		if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && !touching)
		{
			touching = true;
			// Each test calls HitTest again at Input.mousePosition, for touches as well; when
			// nothing is hit it returns null and the press does nothing.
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
					Application.LoadLevel("blue_menu");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "rateGUI")
				{
					rate_button.GetComponent<Animator>().Play("rate_button_pressed");
				}
				// The minus test is an else-if, so once this branch has swapped plus for minus,
				// the same press cannot fall straight into the minus branch.
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "plusGUI")
				{
					share_buttons.SetActive(true);
					plusGUI.SetActive(false);
					minusGUI.SetActive(true);
					share_block.GetComponent<Animator>().Play("move_down");
				}
				else if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "minusGUI")
				{
					share_buttons.SetActive(false);
					minusGUI.SetActive(false);
					plusGUI.SetActive(true);
					share_block.GetComponent<Animator>().Play("move_up");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "retweetGUI")
				{
					retweet_button.GetComponent<Animator>().Play("retweet_button_pressed");
				}
				if (((UnityEngine.Object)guiSelect.HitTest(Input.mousePosition)).name == "share_facebookGUI")
				{
					share_facebook.GetComponent<Animator>().Play("share_facebook_button_pressed");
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
