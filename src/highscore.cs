/*
 * Shows the stored "highscore" float as "RECORD: " text. PlayerPrefs.GetFloat gives 0 when the key
 * is absent, and updateScore re-reads the value after it changes.
 */
using System;
using UnityEngine;
[Serializable]
public class highscore : MonoBehaviour
{
	public highscore()
	{
	}
	public virtual void Start()
	{
		GetComponent<GUIText>().text = "RECORD: " + PlayerPrefs.GetFloat("highscore");
	}
	public virtual void updateScore()
	{
		GetComponent<GUIText>().text = "RECORD: " + PlayerPrefs.GetFloat("highscore");
	}
	public virtual void Main()
	{
	}
}
