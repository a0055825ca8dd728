// Stand-in for the Unity engine, which no registry serves: not Unity, only the members Finger Bite's
// scripts call, and a plain frame loop (Engine) that runs them as Unity does. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// The argument is cast to GameObject, so a component passed here throws, whereas Unity's
		/// Destroy also removes components and assets.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		public Color color = new Color(1, 1, 1, 1); // what a renderer would draw
		public bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToList())
			{
				Engine.Call(component, methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		/// <summary>
		/// Only a component on the same object is found, so a level without a Camera gives null.
		/// </summary>
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 eulerAngles;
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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color green = new Color(0, 1, 0, 1);

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
	}

	public class AudioClip : Object
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// aspect stays 0 unless set, whereas Unity's camera reports the screen's width over
		/// height.
		/// </summary>
		public float aspect;
	}

	public static class Time
	{
		/// <summary>
		/// Every frame advances a fixed 0.02 s, whereas Unity measures each frame's real time.
		/// </summary>
		public static readonly float deltaTime = 0.02f;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// set by the host for one frame
		public static KeyCode? keyDown;
		public static int? mouseButtonUp;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return mouseButtonUp == button;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quit;

		public static void LoadLevel(string name)
		{
			Engine.nextLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}

		public static void Quit()
		{
			quit = true;
		}
	}

	public static class PlayerPrefs
	{
		// the saved values, a "key=value" line each; a test points this at a file of its own
		public static string file = "PlayerPrefs.txt";

		static string readFrom;
		static Dictionary<string, int> values;

		// read once a file, not on every call: labels ask in every frame
		static Dictionary<string, int> Read()
		{
			if (readFrom != file)
			{
				readFrom = file;
				values = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	// The frame loop: the host hands in Build, which makes a level's objects.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> Build;
		public static string nextLevel;

		public static void Call(Component component, string methodName)
		{
			// GetMethod with no binding flags finds only public methods that take no arguments,
			// whereas Unity also calls private Start, Update and message methods.
			component.GetType().GetMethod(methodName, Type.EmptyTypes)?.Invoke(component, null);
		}

		public static void Load(string level)
		{
			objects.Clear();
			nextLevel = null;
			Application.loadedLevelName = level;
			Build(level);
			foreach (Component component in objects.SelectMany(o => o.components).ToList())
			{
				Call(component, "Awake");
			}
		}

		// input: the host's input events, after Start and before Update, as in Unity
		public static void Frame(Action input = null)
		{
			foreach (Behaviour behaviour in objects.SelectMany(o => o.components).OfType<Behaviour>().ToList())
			{
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			input?.Invoke();
			foreach (Behaviour behaviour in objects.SelectMany(o => o.components).OfType<Behaviour>().ToList())
			{
				if (behaviour.enabled && behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			objects.RemoveAll(o => o.destroyed);
			if (nextLevel != null)
			{
				Load(nextLevel);
			}
		}
	}
}
