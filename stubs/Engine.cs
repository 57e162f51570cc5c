// Stand-in for the engine's frame loop, level loading, time, input and saved settings (UnityEngine
// cannot run here). Engine is the engine's own side, used only by the example host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Builds the objects of the named level.</summary>
		public static Action<string> buildLevel;
		internal static string pendingLevel;
		/// <summary>How many levels were loaded.</summary>
		public static int loads;
		/// <summary>A fresh engine: no objects, no saved settings, no input.</summary>
		public static void Reset()
		{
			objects.Clear();
			pendingLevel = null;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Application.loadedLevelName = null;
			PlayerPrefs.values.Clear();
			Input.mouseButtonDown = false;
			Input.keyDown = null;
			Input.touchCount = 0;
		}
		public static IEnumerable<GameObject> Shown()
		{
			return objects.Where(o => o.alive && o.activeInHierarchy).ToList();
		}
		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the level.</summary>
		public static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject gameObject in objects.Where(o => !o.kept))
			{
				gameObject.destroyed = true;
			}
			objects.RemoveAll(o => !o.alive);
			buildLevel(level);
			Application.loadedLevelName = level;
			loads++;
		}
		/// <summary>One frame: Start once before the first Update, Update on each shown script, then
		/// the level load that was asked for.</summary>
		public static void RunFrame()
		{
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				if (Runs(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.started))
			{
				if (Runs(script))
				{
					Call(script, "Update");
				}
			}
			objects.RemoveAll(o => !o.alive);
			if (pendingLevel != null)
			{
				Load(pendingLevel);
			}
		}
		private static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}
		private static bool Runs(MonoBehaviour script)
		{
			return script.alive && script.enabled && script.gameObject.activeInHierarchy;
		}
		/// <summary>An exception in a script is logged, and the frame goes on.</summary>
		private static void Call(MonoBehaviour script, string method)
		{
			try
			{
				script.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(script.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName;
		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}
	}
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime
		{
			get { return timeScale / Application.targetFrameRate; }
		}
	}
	public static class Input
	{
		/// <summary>Set by the host for one frame: the left button went down, the key pressed.</summary>
		public static bool mouseButtonDown;
		public static string keyDown;
		public static int touchCount;
		public static Vector3 mousePosition;
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}
		public static bool GetKeyDown(string name)
		{
			return name == keyDown;
		}
	}
	/// <summary>Saved settings, kept in memory.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object value) && value is float ? (float)value : 0;
		}
		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}
		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out object value) && value is int ? (int)value : defaultValue;
		}
		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}
}
