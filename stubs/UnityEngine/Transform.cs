// Stand-in for the Unity engine (not Unity's code): Transform. A world position is the parent's
// position plus the parent's rotation applied to the local position (scale is not applied).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// World position and rotation are worked out from the parent chain on each read, and their
	/// setters convert back into the parent's space; Attach, unlike the parent setter, keeps the
	/// local values, so the object moves with its new parent.
	/// </summary>
	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// Setting the parent keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Attach(value);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal void Attach(Transform newParent)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
		}

		internal void Collect(List<GameObject> tree)
		{
			tree.Add(gameObject);
			foreach (Transform child in children)
				child.Collect(tree);
		}

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			if (relativeTo == Space.Self)
				localRotation = localRotation * Quaternion.Euler(eulerAngles);
			else
				rotation = Quaternion.Euler(eulerAngles) * rotation;
		}

		// Turns the object's forward (z) axis toward the point.
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			float length = direction.magnitude;
			if (length == 0f)
				return;
			double pitch = -Math.Asin(direction.y / length) * 180.0 / Math.PI;
			double yaw = Math.Atan2(direction.x, direction.z) * 180.0 / Math.PI;
			rotation = Quaternion.Euler(new Vector3((float)pitch, (float)yaw, 0));
		}
	}
}
