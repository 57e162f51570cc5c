/*
 * Drives the example host with the text commands a player would type, then checks the resulting
 * objects, levels, time scale and saved settings. xUnit makes a new JobTests instance for each
 * test, and Host's constructor resets the engine and loads "loader", so each test starts fresh;
 * RuleTests cases build their own host. Get throws when an object is hidden or destroyed, because
 * Find then gives null, so each Get also asserts that its object is shown.
 */
using UnityEngine;
using Xunit;
// The engine stand-in keeps its state in statics: one test at a time, each from a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
/// <summary>One test a job of ../shared/jobs.md, driving the example's host as a player would.</summary>
public class JobTests
{
	private readonly Host host = new Host();
	public JobTests()
	{
		// The first frame runs the loader level's scripts. Frames keeps running frames while
		// levels load, so each test begins on the level that follows, which the first test checks
		// is menu.
		host.Frames(1);
	}
	private void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			host.Run(command);
		}
	}
	private static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}
	private static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
	[Fact]
	public void Start_OpensMenuAt60AndKeepsTheMusicPlaying()
	{
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal("menu", Application.loadedLevelName);
		AudioSource music = Get<AudioSource>("musicmanager");
		Run("click playGUI", "key h");
		// Levels makes musicmanager only in "loader", so finding the same object after two loads
		// shows that it outlived them rather than being rebuilt.
		Assert.Same(music, Get<AudioSource>("musicmanager"));
		Assert.True(music.isPlaying);
	}
	[Fact]
	public void GreenMenu_PlayLoadsGame()
	{
		Animator play = Get<Animator>("play_button");
		Run("click playGUI");
		Assert.Equal("play_button_pressed", play.state);
		Assert.Equal("game", Application.loadedLevelName);
	}
	[Fact]
	public void GreenMenu_SettingsFlipEachSettingAndTheMusic()
	{
		Run("click ConfigGUI");
		Assert.All(new[] { "buttons", "GUITextures", "highscore", "title", "select_heroGUI" }, name => Assert.False(Shown(name)));
		Assert.All(new[] { "config_menu", "configGUI", "exitGUI", "palomaMusica", "palomaFrases", "PalomaEfectos" }, name => Assert.True(Shown(name)));
		AudioSource music = Get<AudioSource>("musicmanager");
		// Musica, Frases and Efectos are areas under configGUI, which starts hidden, and HitTest
		// ignores hidden areas, so these clicks only work because the settings were opened first.
		Run("click Musica", "click Frases", "click Efectos");
		Assert.False(music.isPlaying);
		Assert.All(new[] { "Musica", "Frases", "Efectos" }, key => Assert.Equal(0, PlayerPrefs.GetInt(key, 1)));
		Assert.All(new[] { "palomaMusica", "palomaFrases", "PalomaEfectos" }, name => Assert.False(Shown(name)));
		// Only Musica is flipped back, so once the panel closes and opens again, palomaMusica
		// shows and palomaFrases stays hidden.
		Run("click Musica", "click exitGUI", "click ConfigGUI");
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Musica", 1));
		Assert.True(Shown("palomaMusica"));
		Assert.False(Shown("palomaFrases"));
	}
	[Fact]
	public void GreenMenu_CreditsOpenAndExitShowsAllAgain()
	{
		Run("click select_heroGUI");
		Assert.True(Shown("creditos_menu"));
		Assert.True(Shown("exitGUI"));
		Assert.False(Shown("buttons"));
		Run("click exitGUI");
		Assert.False(Shown("creditos_menu"));
		Assert.False(Shown("exitGUI"));
		Assert.All(new[] { "buttons", "GUITextures", "highscore", "title", "select_heroGUI" }, name => Assert.True(Shown(name)));
	}
	[Fact]
	public void GreenMenu_HeroButtonsLoadTheirMenus()
	{
		int loads = Engine.loads;
		Run("click green_heroGUI");
		// One more load while the level name stays menu shows that the green hero button reloads
		// the menu rather than doing nothing.
		Assert.Equal(loads + 1, Engine.loads);
		Assert.Equal("menu", Application.loadedLevelName);
		Run("click blue_heroGUI");
		Assert.Equal("blue_menu", Application.loadedLevelName);
	}
	[Fact]
	public void BlueMenu_HeroSelectOpensAndClosesAndPlayLoadsBlueGame()
	{
		// blue_heroGUI loads blue_menu first, and there select_heroGUI opens the hero panel
		// instead of the credits.
		Run("click blue_heroGUI", "click select_heroGUI");
		Assert.True(Shown("select_hero_menu"));
		Assert.False(Shown("buttons"));
		Run("click exitGUI");
		Assert.False(Shown("select_hero_menu"));
		Assert.True(Shown("buttons"));
		Run("click select_heroGUI", "click green_heroGUI");
		Assert.Equal("menu", Application.loadedLevelName);
		Run("click blue_heroGUI", "click playGUI");
		Assert.Equal("blue_game", Application.loadedLevelName);
	}
	[Fact]
	public void GreenPause_PausesResumesReplaysAndGoesHome()
	{
		Run("click playGUI", "click pauseGUI");
		SpriteRenderer flash = Get<SpriteRenderer>("flash");
		Assert.Equal(0.5f, flash.color.a);
		Assert.True(flash.enabled);
		Assert.True(Shown("pause_menu"));
		Assert.False(Shown("Player"));
		// With timeScale 0, Time.deltaTime is 0, so anything scaled by it stands still.
		Assert.Equal(0, Time.timeScale);
		Run("click p_startGUI");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("Player"));
		Assert.False(Shown("pause_menu"));
		Run("key p");
		Assert.Equal(0, Time.timeScale);
		int loads = Engine.loads;
		Run("click p_replayGUI");
		Assert.Equal(loads + 1, Engine.loads);
		// Engine.Load leaves Time.timeScale alone, so the 1 after the replay load comes from the
		// pause script.
		Assert.Equal(1, Time.timeScale);
		Run("key p", "key r");
		Assert.Equal(loads + 2, Engine.loads);
		Assert.Equal(1, Time.timeScale);
		Run("key p", "key h");
		Assert.Equal("menu", Application.loadedLevelName);
		// googleAds was made in a game and kept across loads, so Find still gives it in the menu.
		Assert.True(Get<AdBanner>("googleAds").hidden);
		Run("click playGUI", "click pauseGUI", "click p_homeGUI");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}
	[Fact]
	public void BluePause_PausesResumesReplaysAndGoesHome()
	{
		Run("click blue_heroGUI", "click playGUI", "click pauseGUI");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Shown("Player"));
		Run("click p_startGUI");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("Player"));
		int loads = Engine.loads;
		Run("click pauseGUI", "click p_replayGUI");
		Assert.Equal(loads + 1, Engine.loads);
		Assert.Equal(1, Time.timeScale);
		Run("click pauseGUI", "click p_homeGUI");
		Assert.Equal("blue_menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}
	[Fact]
	public void GreenGameOver_ReplaysAndGoesHomeHidingTheAd()
	{
		// send calls gameOverFlash on the flash object's scripts through SendMessage, because the
		// host has no command for the player dying.
		Run("click playGUI", "send flash gameOverFlash");
		int loads = Engine.loads;
		Run("click replayGUI");
		Assert.Equal(loads + 1, Engine.loads);
		Assert.Equal("game", Application.loadedLevelName);
		Run("send flash gameOverFlash", "click homeGUI");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Get<AdBanner>("googleAds").hidden);
	}
	[Fact]
	public void BlueGameOver_PlaysItsButtonsAndOpensAndClosesTheShareBlock()
	{
		// Clicking plusGUI puts minusGUI in its place, and Levels gives minus the same rectangle,
		// so the later click on minusGUI points at the same spot.
		Run("click blue_heroGUI", "click playGUI", "send flash gameOverFlash", "click rateGUI", "click plusGUI");
		Assert.Equal("rate_button_pressed", Get<Animator>("rate_button").state);
		Assert.Equal("move_down", Get<Animator>("share_block").state);
		Assert.True(Shown("minusGUI"));
		Assert.False(Shown("plusGUI"));
		Run("click retweetGUI", "click share_facebookGUI");
		Assert.Equal("retweet_button_pressed", Get<Animator>("retweet_button").state);
		Assert.Equal("share_facebook_button_pressed", Get<Animator>("share_facebook").state);
		Run("click minusGUI");
		Assert.Equal("move_up", Get<Animator>("share_block").state);
		Assert.False(Shown("share_buttons"));
		Assert.True(Shown("plusGUI"));
		int loads = Engine.loads;
		Run("click replayGUI");
		Assert.Equal(loads + 1, Engine.loads);
		Run("send flash gameOverFlash", "click homeGUI");
		Assert.Equal("blue_menu", Application.loadedLevelName);
	}
	[Fact]
	public void Flash_FadesOutInGameToAQuarterInMenuAndHoldsAfterGameOver()
	{
		// At 60 frames a second, wait 1 runs Math.Round(1 * 60) = 60 frames, and wait 1.1 below
		// runs 66.
		Run("wait 1");
		Assert.InRange(Get<SpriteRenderer>("flash").color.a, 0.24f, 0.25f);
		Run("click playGUI", "wait 1.1");
		SpriteRenderer flash = Get<SpriteRenderer>("flash");
		Assert.True(flash.color.a <= 0);
		Assert.False(flash.enabled);
		// After game over the flash keeps drawing, ending near 0.35 rather than fading to 0 as at
		// the start of a game.
		Run("send flash gameOverFlash", "wait 1");
		Assert.InRange(flash.color.a, 0.34f, 0.35f);
		Assert.True(flash.enabled);
		Assert.True(Shown("gameOverText"));
		Assert.True(Shown("buttons"));
		Assert.False(Shown("pause_button"));
	}
	[Fact]
	public void Record_ReadsTheSavedHighscoreAnew()
	{
		// Nothing is saved after Reset, so the record reads 0.
		Assert.Equal("RECORD: 0", Get<GUIText>("highscore").text);
		Run("save highscore 42", "send highscore updateScore");
		Assert.Equal("RECORD: 42", Get<GUIText>("highscore").text);
	}
	[Fact]
	public void CameraSpeed_KeepsXAt12UntilReceiveSpeed()
	{
		Run("click playGUI");
		Rigidbody body = Get<Rigidbody>("camera");
		// Only y is set here, so the checks show that the script writes x alone and keeps y; wait
		// 0.1 is 6 frames.
		body.velocity = new Vector3(0, 3, 0);
		Run("wait 0.1");
		Assert.Equal(12, body.velocity.x);
		Assert.Equal(3, body.velocity.y);
		// The number 20 reaches receiveSpeed as a float argument through SendMessage.
		Run("send camera receiveSpeed 20");
		Assert.Equal(20, body.velocity.x);
	}
	[Fact]
	public void TouchHint_HoldsThenFadesAndDestroysItself()
	{
		// After 72 frames the hint still holds its alpha at 0.25. Then 24 more frames bring it
		// between 0.01 and 0.2, and 12 more destroy it, after which Find gives null.
		Run("click playGUI", "wait 1.2");
		Assert.Equal(0.25f, Get<SpriteRenderer>("mobilecontrol").color.a);
		Run("wait 0.4");
		Assert.InRange(Get<SpriteRenderer>("mobilecontrol").color.a, 0.01f, 0.2f);
		Run("wait 0.2");
		Assert.False(Shown("mobilecontrol"));
	}
}
/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void Input_HeldTouchPressesOnceUntilLiftAndHiddenButtonsDoNothing()
	{
		Host host = new Host();
		host.Frames(1);
		// Musica is a hidden area under configGUI, so the host still points at its centre but
		// HitTest skips it, and the saved value stays 1.
		host.Run("click Musica");
		Assert.Equal(1, PlayerPrefs.GetInt("Musica", 1));
		host.Run("touch ConfigGUI");
		host.Run("lift");
		// A touch held for 31 frames, one for touch and 30 for wait 0.5, flips Musica only once;
		// after lift, a new touch flips it back.
		host.Run("touch Musica");
		host.Run("wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("Musica", 1));
		host.Run("lift");
		host.Run("touch Musica");
		Assert.Equal(1, PlayerPrefs.GetInt("Musica", 1));
	}
	[Fact]
	public void Flash_StopsFadingWhilePaused()
	{
		Host host = new Host();
		host.Frames(1);
		host.Run("click playGUI");
		host.Run("click pauseGUI");
		// 60 frames with timeScale 0 give Time.deltaTime 0 / 60 = 0, so the alpha stays at 0.5.
		host.Run("wait 1");
		Assert.Equal(0.5f, GameObject.Find("flash").GetComponent<SpriteRenderer>().color.a);
	}
	[Fact]
	public void Music_StaysOffFromTheStartWhenSavedOff()
	{
		Host host = new Host();
		// Set after the constructor, whose Reset clears PlayerPrefs, and before the first frame,
		// in which MusicControl.Start reads it.
		PlayerPrefs.SetInt("Musica", 0);
		host.Frames(1);
		Assert.False(GameObject.Find("musicmanager").GetComponent<AudioSource>().isPlaying);
	}
}
