// Stand-in for the Unity engine (not Unity's code): the frame loop that the engine runs, the scene
// it holds, and the level loading that the host program (example/) takes over.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>The host's handle on the stand-in: runs frames and empties the scene.</summary>
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public float time;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();

		/// <summary>Builds the scene that Application.LoadLevel names.</summary>
		public static Action<string> SceneLoader;

		/// <summary>Every object of the loaded scene, active or not.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Runs as many fixed steps of 0.02 s as the seconds hold.</summary>
		public static void Run(float seconds)
		{
			// Each frame: OnEnable once, Start before the first update, FixedUpdate, the physics
			// step, Update, then the invokes that have come due.
			for (var frame = (int)Math.Round(seconds / Time.fixedDeltaTime); frame > 0; frame--)
			{
				Each(b => !b.awoken && (b.awoken = true) && b.enabled, "OnEnable");
				Each(b => b.enabled && !b.started && (b.started = true), "Start");
				Each(b => b.enabled && b.started, "FixedUpdate");
				Physics2D.Simulate();
				Each(b => b.enabled && b.started, "Update");
				Time.time += Time.deltaTime;
				for (var due = NextDue(); due != null; due = NextDue())
				{
					invokes.Remove(due);
					if (due.target)
					{
						due.target.Receive(due.methodName, null);
					}
				}
			}
		}

		/// <summary>Unloads every object of the scene, with its pending invokes and contacts.</summary>
		public static void Clear()
		{
			foreach (var o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			Physics2D.contacts.Clear();
		}

		private static Invocation NextDue()
		{
			Invocation next = null;
			foreach (var invocation in invokes)
			{
				if (invocation.time <= Time.time + 0.001f && (next == null || invocation.time < next.time))
				{
					next = invocation;
				}
			}
			return next;
		}

		private static void Each(Func<MonoBehaviour, bool> when, string message)
		{
			foreach (var o in objects.ToArray())
			{
				foreach (var component in o.components.ToArray())
				{
					if (component is MonoBehaviour behaviour && !o.destroyed && o.activeInHierarchy && when(behaviour))
					{
						behaviour.Receive(message, null);
					}
				}
			}
		}
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float fixedDeltaTime => 0.02f;
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.Clear();
			Engine.SceneLoader?.Invoke(name);
		}
	}
}
