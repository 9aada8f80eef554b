// Stand-in for the Unity engine (not Unity's code): state with no engine behind it (animator,
// renderers, camera, sound, saved settings) and the attributes and enums the scripts name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Keeps the parameters that the scripts set, so they can be read back.</summary>
	public class Animator : Behaviour
	{
		private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetBool(string name, bool value) => parameters[name] = value ? 1f : 0f;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = 1f;
		public bool GetBool(string name) => GetFloat(name) != 0f;
		public float GetFloat(string name) => parameters.TryGetValue(name, out var value) ? value : 0f;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool enabled = true;
	}

	/// <summary>Placeholder art: a name only.</summary>
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	/// <summary>Placeholder sound: a name only.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public static class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Debug.Log("sound " + (clip ? clip.name : "(none)") + " at " + position);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Saved ints, kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public enum KeyCode
	{
		None
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class TextAreaAttribute : Attribute
	{
		public TextAreaAttribute(int minLines, int maxLines)
		{
		}
	}
}
