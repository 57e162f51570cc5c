// Stand-in for the engine's objects and components (UnityEngine cannot run here): only the members
// that the scripts in src/ call, plus what the example host needs to build levels.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool alive
		{
			get { return !destroyed; }
		}
		public static void Destroy(Object obj)
		{
			// The object counts as null at once here, both for == and for Find; Unity delays the
			// actual destruction until the end of the current frame.
			obj.destroyed = true;
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.kept = true;
		}
		// A destroyed object equals null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aliveA = !(a is null) && a.alive;
			bool aliveB = !(b is null) && b.alive;
			return aliveA || aliveB ? ReferenceEquals(a, b) : true;
		}
		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public readonly GameObject parent;
		public bool activeSelf = true;
		internal bool kept;
		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			Engine.objects.Add(this);
		}
		/// <summary>Shown only while it and every parent are active.</summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && (parent == null || parent.activeInHierarchy); }
		}
		internal override bool alive
		{
			get { return base.alive && (parent == null || parent.alive); }
		}
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.alive && o.activeInHierarchy && o.name == name);
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}
		/// <summary>Calls the public method of that name on each script of the object.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				// Looks at the public methods of every component, while Unity sends only to
				// scripts and also finds non-public methods.
				var method = component.GetType().GetMethod(methodName);
				if (method != null)
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				// Throws here, while Unity only logs an error for a message that has no receiver.
				throw new MissingMethodException(name, methodName);
			}
		}
	}
	public class Component : Object
	{
		public GameObject gameObject;
		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
		internal override bool alive
		{
			get { return base.alive && gameObject.alive; }
		}
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}
	public class Camera : Behaviour
	{
		public static Camera main
		{
			// Takes the first camera on a shown object; Unity's Camera.main takes the first
			// enabled camera tagged MainCamera, and no tag is checked here.
			get { return Engine.Shown().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}
	public class GUIElement : Behaviour
	{
		/// <summary>The screen rectangle, set by the host.</summary>
		public float x, y, width, height;
	}
	public class GUIText : GUIElement
	{
		public string text;
	}
	public class GUILayer : Behaviour
	{
		/// <summary>The GUI element on a shown object whose screen rectangle holds the point.</summary>
		public GUIElement HitTest(Vector3 position)
		{
			return Engine.Shown().SelectMany(o => o.components.OfType<GUIElement>()).FirstOrDefault(e => e.enabled && position.x >= e.x && position.x < e.x + e.width && position.y >= e.y && position.y < e.y + e.height);
		}
	}
	public class Animator : Behaviour
	{
		/// <summary>The state played last.</summary>
		public string state;
		public void Play(string stateName)
		{
			state = stateName;
		}
	}
	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public bool enabled = true;
	}
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play()
		{
			isPlaying = true;
		}
		public void Stop()
		{
			isPlaying = false;
		}
	}
	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
