// Stand-in for the Unity engine (not Unity's code): objects, components and transforms of the one
// loaded scene, as far as the project's scripts, the example and the tests use them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Only the bool conversion checks destroyed. With no == overload, a destroyed object still
	/// compares unequal to null, unlike Unity, where == null is true for it.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>False for null and for an object of a scene that has been unloaded.</summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		/// <summary>
		/// Copies a GameObject and its components (not its children) into the scene. The copy is
		/// active: the scenes keep their prefabs inactive, where the engine keeps them as assets.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (var component in source.components)
			{
				if (!(component is Transform))
				{
					// MemberwiseClone is shallow, so a reference-type field of the copy shares its
					// object with the original. Unity instead gives the clone its own copies of
					// serialized fields.
					copy.Attach((Component)component.MemberwiseClone());
				}
			}
			return copy;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Nothing is called here, unlike Unity, which runs Awake inside AddComponent on an active
		/// object; Attach only marks the script as not yet awoken.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				behaviour.awoken = behaviour.started = false;
			}
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Only this object's own scripts hear OnEnable or OnDisable; scripts on its children get
		/// no message, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			foreach (var component in components.ToArray())
			{
				if (component is MonoBehaviour behaviour && behaviour.awoken && behaviour.enabled)
				{
					behaviour.Receive(value ? "OnEnable" : "OnDisable", null);
				}
			}
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Required(Deliver(methodName, value), methodName, options);
		}

		public void BroadcastMessage(string methodName, object value)
		{
			Required(Broadcast(methodName, value), methodName, SendMessageOptions.RequireReceiver);
		}

		internal void SendMessageUpwards(string methodName)
		{
			var found = false;
			for (var t = transform; t != null; t = t.parent)
			{
				found |= t.gameObject.Deliver(methodName, null);
			}
			Required(found, methodName, SendMessageOptions.RequireReceiver);
		}

		private bool Broadcast(string methodName, object value)
		{
			var found = Deliver(methodName, value);
			foreach (var child in transform.children.ToArray())
			{
				found |= child.gameObject.Broadcast(methodName, value);
			}
			return found;
		}

		private void Required(bool found, string methodName, SendMessageOptions options)
		{
			if (!found && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		/// <summary>Calls the method on each script of this object; true when one has it.</summary>
		internal bool Deliver(string methodName, object value)
		{
			var found = false;
			if (activeInHierarchy)
			{
				foreach (var component in components.ToArray())
				{
					found |= component is MonoBehaviour behaviour && behaviour.Receive(methodName, value);
				}
			}
			return found;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}

		public void SendMessageUpwards(string methodName)
		{
			gameObject.SendMessageUpwards(methodName);
		}

		public void BroadcastMessage(string methodName, object value)
		{
			gameObject.BroadcastMessage(methodName, value);
		}

		public override string ToString()
		{
			return gameObject.name + " (" + GetType().Name + ")";
		}
	}

	/// <summary>World position follows the parent's; rotation and scale are the object's own.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		private Vector3 localPosition;

		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}
}
