// Stand-in for the Unity 4 engine (UnityEngine): objects, components and the transform hierarchy.
// Only the members the scripts call; rotation and scale are not modelled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// As in Unity, an object reference tests as true when it is set.
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				Component found = go.GetComponent(type);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Camera camera
		{
			get { return GetComponent(typeof(Camera)) as Camera; }
		}

		public Light light
		{
			get { return GetComponent(typeof(Light)) as Light; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			// Unity runs Awake inside AddComponent when the object is active. This stub only
			// creates and attaches the component, so Awake waits for the next Engine.Frame.
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			return components.FindAll(type.IsInstanceOfType).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public AudioSource audio
		{
			get { return GetComponent(typeof(AudioSource)) as AudioSource; }
		}

		public Camera camera
		{
			get { return gameObject.camera; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
	}

	public enum Space
	{
		World
	}

	public class Transform : Component
	{
		/// <summary>
		/// In Unity, setting parent keeps the world position. This plain field keeps localPosition
		/// instead, so the world position becomes the parent's position plus the old local value.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		// A child's position follows its parent's.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Without rotation, world and local axes are the same.
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + translation;
		}
	}
}
