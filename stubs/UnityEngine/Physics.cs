// Stand-in for the Unity engine (not Unity's code): plain physics. Colliders are boxes of a
// host-set size round their object's position; rigidbodies fall, slow by their drag and move by
// their velocity, and a falling one rests on the top of a solid collider it comes down onto.
// Overlapping colliders get the trigger or collision messages on both objects, and the exit
// message once they part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force,
		Impulse
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		internal bool Overlaps(Vector3 centre, Collider other, float margin)
		{
			Vector3 otherCentre = other.transform.position;
			return Math.Abs(centre.x - otherCentre.x) <= (size.x + other.size.x) / 2 + margin
				&& Math.Abs(centre.y - otherCentre.y) <= (size.y + other.size.y) / 2 + margin
				&& Math.Abs(centre.z - otherCentre.z) <= (size.z + other.size.z) / 2 + margin;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			Vector3 force = new Vector3(x, y, z);
			// Force mode adds the force times deltaTime with no mass, as for a mass of 1, in this
			// stub; Unity divides by the rigidbody's mass.
			velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f, ForceMode.Force);
		}

		// Pushes away from the point (lowered by upwardsModifier), weaker with distance and not
		// at all past the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			explosionPosition.y -= upwardsModifier;
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (explosionRadius > 0 && distance > explosionRadius)
				return;
			float strength = explosionRadius > 0 ? explosionForce * (1 - distance / explosionRadius) : explosionForce;
			Vector3 push = distance > 0 ? away * (strength / distance) : new Vector3(0, strength, 0);
			AddForce(push.x, push.y, push.z, mode);
		}

		/// <summary>
		/// This stub ignores the point and any spin and gives the body's velocity; Unity adds the
		/// part due to angular velocity at that point.
		/// </summary>
		public Vector3 GetPointVelocity(Vector3 worldPoint) { return velocity; }
	}

	static class PhysicsWorld
	{
		const float Gravity = -9.81f;
		const float Touch = 0.001f;
		static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { contacts.Clear(); }

		internal static void Step(float deltaTime)
		{
			List<Collider> colliders = new List<Collider>();
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (GameObject gameObject in Host.objects)
			{
				if (!gameObject.activeInHierarchy)
					continue;
				foreach (Component component in gameObject.components)
				{
					if (component is Collider)
						colliders.Add((Collider)component);
					else if (component is Rigidbody && !((Rigidbody)component).isKinematic)
						bodies.Add((Rigidbody)component);
				}
			}
			foreach (Rigidbody body in bodies)
				Move(body, colliders, deltaTime);

			HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Any overlapping pair is reported here, even with no rigidbody on either, and
					// a trigger pair gets no OnTriggerStay; Unity reports a pair only when it has
					// a rigidbody and sends OnTriggerStay while they overlap.
					if (!a.Overlaps(a.transform.position, b, Touch))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					touching.Add(pair);
					bool entered = !contacts.Contains(pair);
					if (a.isTrigger || b.isTrigger)
					{
						if (entered)
							Notify(pair, "OnTriggerEnter", true);
					}
					else
						Notify(pair, entered ? "OnCollisionEnter" : "OnCollisionStay", false);
				}
			}
			foreach (Tuple<Collider, Collider> pair in contacts)
			{
				bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
				if (!touching.Contains(pair) && colliders.Contains(pair.Item1) && colliders.Contains(pair.Item2))
					Notify(pair, trigger ? "OnTriggerExit" : "OnCollisionExit", trigger);
			}
			contacts = touching;
		}

		static void Move(Rigidbody body, List<Collider> colliders, float deltaTime)
		{
			Vector3 before = body.transform.position;
			if (body.useGravity)
				body.velocity.y += Gravity * deltaTime;
			body.velocity = body.velocity * Math.Max(0f, 1f - body.drag * deltaTime);
			Vector3 after = before + body.velocity * deltaTime;
			Collider own = body.GetComponent<Collider>();
			if (own != null && !own.isTrigger && body.velocity.y <= 0)
			{
				foreach (Collider other in colliders)
				{
					if (other.isTrigger || InHierarchy(other.transform, body.transform))
						continue;
					float top = other.transform.position.y + other.size.y / 2;
					float halfHeight = own.size.y / 2;
					if (before.y - halfHeight >= top - Touch && after.y - halfHeight <= top && own.Overlaps(new Vector3(after.x, top + halfHeight, after.z), other, 0f))
					{
						after.y = top + halfHeight;
						body.velocity.y = 0;
					}
				}
			}
			body.transform.position = after;
		}

		static bool InHierarchy(Transform member, Transform root)
		{
			for (Transform t = member; t != null; t = t.parent)
			{
				if (t == root)
					return true;
			}
			return false;
		}

		static void Notify(Tuple<Collider, Collider> pair, string message, bool trigger)
		{
			if (trigger)
			{
				pair.Item1.gameObject.SendMessage(message, pair.Item2);
				pair.Item2.gameObject.SendMessage(message, pair.Item1);
			}
			else
			{
				pair.Item1.gameObject.SendMessage(message, new Collision { gameObject = pair.Item2.gameObject });
				pair.Item2.gameObject.SendMessage(message, new Collision { gameObject = pair.Item1.gameObject });
			}
		}
	}
}
