// Stand-in for the Unity engine (not Unity's code): the base of every engine object, with
// Unity's rule that a destroyed object compares equal to null, and Destroy / Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aIsNull = (object)a == null || a.destroyed;
			bool bIsNull = (object)b == null || b.destroyed;
			if (aIsNull || bIsNull)
				return aIsNull && bIsNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && destroyed; }

		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame, or t seconds of game time later.
		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null)
				Host.ScheduleDestroy(obj, t);
		}

		// Copies a GameObject with its children and components; references into the copied
		// hierarchy point at the copies. The copy is active even when the original is not.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = CopyHierarchy(source, null, copies);
			foreach (KeyValuePair<object, object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, copies);
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.SetActive(true);
			return copy;
		}

		static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(source.name);
			copy.self = parent != null && source.activeSelf;
			copy.tag = source.tag;
			copy.transform.Attach(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component component in source.components)
			{
				if (component is Transform)
					continue;
				Component added = (Component)Activator.CreateInstance(component.GetType(), true);
				added.gameObject = copy;
				copy.components.Add(added);
				copies[component] = added;
			}
			foreach (Transform child in source.transform.children)
				CopyHierarchy(child.gameObject, copy.transform, copies);
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<object, object> copies)
		{
			for (Type type = source.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
			{
				// Every field is copied, private and unserialized ones too; Unity's Instantiate
				// carries over only serialized fields, leaving the rest at their defaults.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					field.SetValue(copy, CopyValue(field.GetValue(source), copies));
			}
			copy.Cloned();
		}

		static object CopyValue(object value, Dictionary<object, object> copies)
		{
			object copy;
			if (value is Object && copies.TryGetValue(value, out copy))
				return copy;
			Array array = value as Array;
			// Values that are neither arrays nor objects of the copied hierarchy, such as lists,
			// are shared with the original; Unity's serialized copy makes new lists.
			if (array == null)
				return value;
			Array copied = (Array)array.Clone();
			for (int i = 0; i < copied.Length; i++)
				copied.SetValue(CopyValue(array.GetValue(i), copies), i);
			return copied;
		}
	}
}
