/*
 * Builds the objects of a level by name when Engine.Load calls it through Engine.buildLevel, then
 * links script fields to those objects. "loader" gets the loader and music objects. Any name
 * ending in "menu" gets a menu, blue only for "blue_menu", and any other name gets a game, blue
 * only for "blue_game". Each object adds itself to Engine.objects when made, so the order of Make
 * calls is the order in which scripts run, Find searches and HitTest tries areas.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
/// <summary>
/// Builds the objects of each level that the scripts load, grouped as the scripts show and hide them.
/// A script's public GameObject fields point at the objects of the same name, as a scene file would.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Counts every area ever made. Neither a level load nor Engine.Reset sets it back, so each new
	/// area lies to the right of all earlier ones.
	/// </summary>
	private static int areas;
	public static void Build(string level)
	{
		if (level == "loader")
		{
			Make("loader", null, typeof(loader));
			Make("musicmanager", null, typeof(musicmanager), typeof(MusicControl), typeof(AudioSource));
		}
		else if (level.EndsWith("menu"))
		{
			Menu(level == "blue_menu");
		}
		else
		{
			Game(level == "blue_game");
		}
		// Runs only after the whole level is built, so a field can point at an object made later
		// in the same level. Scripts kept from an earlier level are wired again too, but only in
		// fields still empty.
		Wire();
	}
	private static void Menu(bool blue)
	{
		Make("camera", null, typeof(Camera), typeof(GUILayer));
		Make("flash", null, typeof(SpriteRenderer), typeof(flasher));
		Make("title", null);
		Make("highscore", null, typeof(GUIText), typeof(highscore));
		GameObject buttons = Make("buttons", null);
		Make("play_button", buttons, typeof(Animator));
		Make("select_hero_button", buttons, typeof(Animator));
		GameObject textures = Make("GUITextures", null);
		Area("playGUI", textures);
		if (blue)
		{
			Area("select_heroGUI", textures);
			GameObject panel = Hidden("select_hero_menu", null);
			Make("green_hero", panel, typeof(Animator));
			Make("blue_hero", panel, typeof(Animator));
			Make("exit_button", panel, typeof(Animator));
			GameObject panelAreas = Hidden("select_hero_menuGUI", null);
			Area("green_heroGUI", panelAreas);
			Area("blue_heroGUI", panelAreas);
			Area("exitGUI", panelAreas);
			// Set before Wire runs, because the field shares its name with the select_heroGUI area
			// made above and Wire would otherwise fill it with that area. The script gets the
			// hidden panel of hero areas instead.
			Make("blue_menu", null, typeof(blue_menu)).GetComponent<blue_menu>().select_heroGUI = panelAreas;
			return;
		}
		Make("menu", null, typeof(menu));
		Area("ConfigGUI", textures);
		Area("green_heroGUI", textures);
		Area("blue_heroGUI", textures);
		Area("select_heroGUI", null);
		Hidden("creditos_menu", null);
		GameObject config = Hidden("config_menu", null);
		Hidden("palomaMusica", config);
		Hidden("palomaFrases", config);
		Hidden("PalomaEfectos", config);
		GameObject settings = Hidden("configGUI", null);
		Area("Musica", settings);
		Area("Frases", settings);
		Area("Efectos", settings);
		GameObject exit = Area("exitGUI", null);
		exit.SetActive(false);
		Make("exit_button", exit, typeof(Animator));
	}
	private static void Game(bool blue)
	{
		Make("camera", null, typeof(Camera), typeof(GUILayer), typeof(Rigidbody), typeof(cameravelocity));
		Make("Player", null);
		Make("flash", null, typeof(SpriteRenderer), typeof(flasher));
		Make("highscore", null, typeof(GUIText), typeof(highscore));
		Make("mobilecontrol", null, typeof(SpriteRenderer), typeof(mobilecontrolgui));
		// Find sees only alive, active objects, so a googleAds object kept from an earlier game is
		// found and no second one is made.
		if (GameObject.Find("googleAds") == null)
		{
			// The ad service holds its object through level loads.
			UnityEngine.Object.DontDestroyOnLoad(Make("googleAds", null, typeof(AdBanner)));
		}
		Make("pause", null, blue ? typeof(blue_pause) : typeof(pause));
		Make("pause_button", null, typeof(Animator));
		Area("pauseGUI", Make("pause_buttonGUI", null));
		GameObject pauseMenu = Hidden("pause_menu", null);
		Make("p_start_button", pauseMenu, typeof(Animator));
		Make("p_replay_button", pauseMenu, typeof(Animator));
		Make("p_home_button", pauseMenu, typeof(Animator));
		GameObject pauseAreas = Hidden("pause_menuGUI", null);
		Area("p_startGUI", pauseAreas);
		Area("p_replayGUI", pauseAreas);
		Area("p_homeGUI", pauseAreas);
		Hidden("gameOverText", null);
		GameObject buttons = Hidden("buttons", null);
		Make("gameovermenu", buttons, blue ? typeof(blue_gameovermenu) : typeof(gameovermenu));
		Make("replay_button", buttons, typeof(Animator));
		Make("home_button", buttons, typeof(Animator));
		Area("replayGUI", buttons);
		Area("homeGUI", buttons);
		if (blue)
		{
			Make("rate_button", buttons, typeof(Animator));
			Area("rateGUI", buttons);
			float plus = Area("plusGUI", buttons).GetComponent<GUIElement>().x;
			// The minus button takes the plus button's place, as the script swaps them.
			GameObject minus = Area("minusGUI", buttons);
			minus.GetComponent<GUIElement>().x = plus;
			// HitTest skips hidden objects, so plus and minus can share one rectangle while only
			// one of them is shown. If both were shown, plus comes first in the list and would be
			// hit.
			minus.SetActive(false);
			Make("share_block", buttons, typeof(Animator));
			GameObject share = Hidden("share_buttons", buttons);
			Make("retweet_button", share, typeof(Animator));
			Area("retweetGUI", share);
			Make("share_facebook", share, typeof(Animator));
			Area("share_facebookGUI", share);
		}
	}
	private static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		// Components are added in the given order, which is also the order GetComponent searches
		// and the host's report lists them.
		GameObject gameObject = new GameObject(name, parent);
		foreach (Type type in components)
		{
			gameObject.AddComponent(type);
		}
		return gameObject;
	}
	private static GameObject Hidden(string name, GameObject parent)
	{
		GameObject gameObject = Make(name, parent);
		// Only this object is made inactive. Children keep activeSelf true and are hidden through
		// activeInHierarchy, so they show again once this object is activated.
		gameObject.SetActive(false);
		return gameObject;
	}
	/// <summary>A GUI area with a screen rectangle of its own, 10 by 10 in one row, at a place that no
	/// area of an earlier level had.</summary>
	private static GameObject Area(string name, GameObject parent)
	{
		GameObject gameObject = Make(name, parent, typeof(GUIElement));
		GUIElement element = gameObject.GetComponent<GUIElement>();
		// Areas sit at x 0, 20, 40 and so on, all at y 0 and 10 wide, so a gap of 10 separates
		// neighbours. The host's pointer at an area's centre, such as (45, 5) for the third area,
		// hits only that one, and the off-screen point (-1, -1) hits none.
		element.x = 20 * areas++;
		element.width = 10;
		element.height = 10;
		return gameObject;
	}
	/// <summary>Fills each unset GameObject field with the object of its name; "player" finds "Player".</summary>
	private static void Wire()
	{
		foreach (MonoBehaviour script in Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
		{
			// GetFields without flags gives the public fields. The null test is on the plain
			// object reference, not the engine's equality, so a field still pointing at a
			// destroyed object is left as it is.
			foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
			{
				// An exact-case match wins, and case is ignored only when none exists. A name that
				// matches no object leaves the field null.
				field.SetValue(script, Named(field.Name, StringComparison.Ordinal) ?? Named(field.Name, StringComparison.OrdinalIgnoreCase));
			}
		}
	}
	private static GameObject Named(string name, StringComparison comparison)
	{
		// Searches every object in list order, hidden and kept ones included, so an object kept
		// from an earlier level comes before one of this level with the same name.
		return Engine.objects.FirstOrDefault(o => string.Equals(o.name, name, comparison));
	}
}
