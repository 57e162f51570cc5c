using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
/// <summary>
/// Does the engine's part: starts at level "loader", runs the frames and feeds the input that a player
/// types, one command a line, then prints what the player sees.
/// </summary>
public class Host
{
	public Host()
	{
		Engine.Reset();
		Engine.buildLevel = Levels.Build;
		Engine.Load("loader");
	}
	public static void Main()
	{
		Host host = new Host();
		host.Frames(1);
		Console.Write(host.Report());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "")
			{
				continue;
			}
			Console.WriteLine("> " + line);
			try
			{
				Console.Write(host.Run(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}
	/// <summary>Runs one command, at least one frame, and returns the report.</summary>
	public string Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "click":
				PointAt(words[1]);
				Input.mouseButtonDown = true;
				Frames(1);
				break;
			case "touch":
				PointAt(words[1]);
				Input.touchCount = 1;
				Frames(1);
				break;
			case "lift":
				Input.touchCount = 0;
				Frames(1);
				break;
			case "key":
				Input.keyDown = words[1];
				Frames(1);
				break;
			case "wait":
				Frames((int)Math.Round(Number(words[1]) * Application.targetFrameRate));
				break;
			case "send":
				GameObject.Find(words[1]).SendMessage(words[2], words.Length > 3 ? (object)Number(words[3]) : null, SendMessageOptions.RequireReceiver);
				Frames(1);
				break;
			case "save":
				PlayerPrefs.SetFloat(words[1], Number(words[2]));
				Frames(1);
				break;
			default:
				throw new ArgumentException("unknown command " + words[0] + " (click, touch, lift, key, wait, send, save)");
		}
		return Report();
	}
	/// <summary>Runs the frames; a click or key lasts the first one. A level loaded at the end is
	/// shown after its first frame, as the engine draws it.</summary>
	public void Frames(int count)
	{
		int loads = Engine.loads;
		for (int i = 0; i < Math.Max(count, 1); i++)
		{
			Engine.RunFrame();
			Input.mouseButtonDown = false;
			Input.keyDown = null;
		}
		while (loads != Engine.loads)
		{
			loads = Engine.loads;
			Engine.RunFrame();
		}
	}
	/// <summary>Puts the pointer over the GUI area of that name, even a hidden one; off screen when
	/// the level has none.</summary>
	private static void PointAt(string name)
	{
		GUIElement area = Engine.objects.Where(o => o.name == name).Select(o => o.GetComponent<GUIElement>()).FirstOrDefault(e => e != null);
		Input.mousePosition = area == null ? new Vector3(-1, -1, 0) : new Vector3(area.x + area.width / 2, area.y + area.height / 2, 0);
	}
	private static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
	/// <summary>The level, the time scale, and every shown object with what its components show.</summary>
	public string Report()
	{
		StringBuilder report = new StringBuilder();
		report.AppendLine("level " + Application.loadedLevelName + ", timeScale " + Time.timeScale);
		foreach (GameObject gameObject in Engine.Shown())
		{
			report.AppendLine("  " + gameObject.name + string.Concat(gameObject.components.Select(Describe)));
		}
		return report.ToString();
	}
	private static string Describe(Component component)
	{
		switch (component)
		{
			case Animator animator:
				return animator.state == null ? "" : ", played " + animator.state;
			case SpriteRenderer sprite:
				return ", alpha " + sprite.color.a.ToString("0.00", CultureInfo.InvariantCulture) + (sprite.enabled ? ", drawn" : ", not drawn");
			case GUIText label:
				return ", text \"" + label.text + "\"";
			case Rigidbody body:
				return ", x velocity " + body.velocity.x.ToString(CultureInfo.InvariantCulture);
			case AudioSource music:
				return music.isPlaying ? ", music playing" : ", music stopped";
			case AdBanner ad:
				return ad.hidden ? ", ad hidden" : ", ad shown";
		}
		return "";
	}
}
