using System;
using UnityEngine;
/// <summary>
/// Plays the music on the "musicmanager" object as the "Musica" setting says (on when never saved);
/// the settings panel switches it with MusicaPlay.
/// </summary>
[Serializable]
public class MusicControl : MonoBehaviour
{
	public virtual void Start()
	{
		MusicaPlay(PlayerPrefs.GetInt("Musica", 1) == 1);
	}
	public virtual void MusicaPlay(bool play)
	{
		if (play)
		{
			GetComponent<AudioSource>().Play();
		}
		else
		{
			GetComponent<AudioSource>().Stop();
		}
	}
	public virtual void Main()
	{
	}
}
