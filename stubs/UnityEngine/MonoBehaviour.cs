// Stand-in for the Unity engine (not Unity's code): scripts, their messages found by name, and
// Invoke on the frame clock.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Behaviour : Component
	{
		private bool isEnabled = true;

		/// <summary>A script that has already been enabled once hears OnEnable and OnDisable.</summary>
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (this is MonoBehaviour behaviour && behaviour.awoken && gameObject.activeInHierarchy)
				{
					behaviour.Receive(value ? "OnEnable" : "OnDisable", null);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal bool awoken;
		internal bool started;

		/// <summary>Calls the named method, public or not, with the value where it takes one.</summary>
		internal bool Receive(string methodName, object value)
		{
			var key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out var method))
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (var type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					method = Array.Find(type.GetMethods(flags), m => m.Name == methodName);
				}
				methods[key] = method;
			}
			if (method == null)
			{
				return false;
			}
			var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			return true;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, methodName = methodName, time = Time.time + time });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(i => i.target == this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
