// Stand-in for the Unity engine (not Unity's code): GameObject, Component and MonoBehaviour.
// Messages are found by name, private ones too; an object runs only while it and all its
// parents are active.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true;

		/// <summary>
		/// Any string is accepted as a tag here; Unity throws when a tag is set that the project
		/// does not define.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public bool activeSelf { get { return self; } }

		public bool activeInHierarchy
		{
			get { return self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && activeInHierarchy)
				behaviour.Enable();
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public void SetActive(bool value)
		{
			if (self == value)
				return;
			List<GameObject> tree = new List<GameObject>();
			transform.Collect(tree);
			List<bool> wasActive = tree.ConvertAll(member => member.activeInHierarchy);
			self = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy == wasActive[i])
					continue;
				foreach (Component component in tree[i].components.ToArray())
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (behaviour == null)
						continue;
					if (value)
						behaviour.Enable();
					else
					{
						Host.Send(behaviour, "OnDisable", null);
						Host.routines.RemoveAll(routine => routine.owner == behaviour);
					}
				}
			}
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>
		/// A message nobody receives is silently dropped here, whereas Unity's SendMessage by
		/// default logs an error that there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour)
					Host.Send((MonoBehaviour)component, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(found => found.name == name && found.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub; Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(found => found.tag == tag && found.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// Called on a component made by Instantiate once its fields are copied.
		internal virtual void Cloned()
		{
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		internal void Enable()
		{
			if (!awoken)
			{
				awoken = true;
				Host.Send(this, "Awake", null);
			}
			Host.Send(this, "OnEnable", null);
		}

		/// <summary>
		/// Returns nothing here; Unity's StartCoroutine returns a Coroutine object.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, routine, null); }

		public void StartCoroutine(string methodName)
		{
			Host.StartRoutine(this, (IEnumerator)Host.FindMessage(GetType(), methodName).Invoke(this, null), methodName);
		}

		// Stops only the coroutines started by this name, as Unity does.
		public void StopCoroutine(string methodName)
		{
			Host.routines.RemoveAll(routine => routine.owner == this && routine.name == methodName);
		}

		public void Invoke(string methodName, float time) { StartCoroutine(InvokeAfter(methodName, time)); }

		IEnumerator InvokeAfter(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Host.Send(this, methodName, null);
		}
	}
}
