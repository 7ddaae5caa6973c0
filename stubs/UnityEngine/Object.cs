/*
 * A plain stand-in for the Unity engine (not the engine itself): objects, components and
 * transforms, with just the members that the game's scripts and its host call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		private string objectName = "";
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static T Instantiate<T>(T original) where T : Object
		{
			// Passing a component throws here, because Clone gets null. Unity instead copies the
			// component's GameObject and returns the copied component.
			return Engine.Clone(original as GameObject) as T;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				Engine.Remove(go);
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				// Destroy takes effect at once in this stub, while Unity waits until the end of
				// the current frame.
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.keep = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		internal bool inScene;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform, false);
			Engine.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf => active;

		public void SetActive(bool value)
		{
			active = value;
			if (value)
			{
				Engine.AwakeAll(components.ToList());
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component, true);
			return component;
		}

		internal void Attach(Component component, bool awake)
		{
			component.gameObject = this;
			components.Add(component);
			if (awake)
			{
				Engine.AwakeAll(new List<Component> { component });
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Engine.Active.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Active.FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Active.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		private Vector3 pos;
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();

		// Children keep their place relative to the parent when the parent moves.
		public Vector3 position
		{
			get => pos;
			set
			{
				Vector3 old = pos;
				pos = value;
				foreach (Transform child in children)
				{
					Vector3 p = child.position;
					child.position = new Vector3(p.x + value.x - old.x, p.y + value.y - old.y, p.z + value.z - old.z);
				}
			}
		}

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Quaternion rotation { get; set; }

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}
}
