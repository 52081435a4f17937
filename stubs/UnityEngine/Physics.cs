// Part of the engine stand-in (UnityEngine): plain physics (box colliders, rigidbodies, raycasts) and cameras.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	/// <summary>
	/// This stub's LayerMask has no members, unlike Unity's, which holds a bit mask of layers.
	/// </summary>
	public struct LayerMask
	{
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float t = Intersect(ray);
			if (t < 0 || t > maxDistance) return false;
			hitInfo.point = ray.GetPoint(t);
			hitInfo.distance = t;
			hitInfo.collider = this;
			return true;
		}

		/// <summary>The distance along the ray to where it enters this collider, or -1.</summary>
		internal virtual float Intersect(Ray ray) { return -1; }
		internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center = Vector3.zero;

		Vector3 HalfExtents()
		{
			Vector3 s = Vector3.Scale(transform.lossyScale, size) / 2;
			return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
		}

		internal override float Intersect(Ray ray)
		{
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (ray.origin - transform.TransformPoint(center));
			Vector3 d = inv * ray.direction;
			Vector3 h = HalfExtents();
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { h.x, h.y, h.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f)
				{
					if (os[i] < -hs[i] || os[i] > hs[i]) return -1;
					continue;
				}
				float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			// A ray that starts inside the box does not hit it.
			return near > far || near < 0 ? -1 : near;
		}

		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center), h = HalfExtents();
			Quaternion r = transform.rotation;
			Vector3 e = Abs(r * new Vector3(h.x, 0, 0)) + Abs(r * new Vector3(0, h.y, 0)) + Abs(r * new Vector3(0, 0, h.z));
			min = c - e;
			max = c + e;
		}

		static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity = Vector3.zero;
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public bool freezeRotation;
		public Vector3 centerOfMass = Vector3.zero;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
	}

	/// <summary>
	/// Step never reads joints, so connected bodies move on their own. In Unity, joints constrain
	/// them.
	/// </summary>
	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public Vector3 anchor;
		public float breakForce = Mathf.Infinity;
	}

	public class FixedJoint : Joint { }

	public class SpringJoint : Joint { }

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
		/// <summary>The nearest enabled collider of an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && (!found || h.distance < hitInfo.distance))
				{
					hitInfo = h;
					found = true;
				}
			}
			return found;
		}

		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Host.Live())
				foreach (Collider c in go.GetComponents<Collider>()) if (c.enabled) list.Add(c);
			return list;
		}

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { touching.Clear(); }

		/// <summary>Moves the bodies by their velocity, then reports each pair that has just come to overlap.</summary>
		internal static void Step(float dt)
		{
			foreach (GameObject go in Host.Live())
			{
				Rigidbody rb = go.rigidbody;
				if (rb == null) continue;
				if (rb.useGravity) rb.velocity += new Vector3(0, -9.81f, 0) * dt;
				if (rb.drag > 0) rb.velocity = rb.velocity * (1f / (1f + rb.drag * dt));
				go.transform.position += rb.velocity * dt;
			}
			List<Collider> cs = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<Collider[]> enter = new List<Collider[]>();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count; j++)
				{
					Collider a = cs[i], b = cs[j];
					if (a.gameObject == b.gameObject || (a.rigidbody == null && b.rigidbody == null)) continue;
					Vector3 amin, amax, bmin, bmax;
					a.Bounds(out amin, out amax);
					b.Bounds(out bmin, out bmax);
					// Overlap is tested on axis-aligned bounds, so rotated boxes can report
					// contact where Unity's exact collider shapes would not.
					if (amax.x < bmin.x || bmax.x < amin.x || amax.y < bmin.y || bmax.y < amin.y || amax.z < bmin.z || bmax.z < amin.z) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) enter.Add(new Collider[] { a, b });
				}
			touching = now;
			// Overlapping bodies are not pushed apart, and only OnCollisionEnter is sent. Unity
			// resolves contacts and also sends OnCollisionStay and OnCollisionExit.
			foreach (Collider[] pair in enter)
			{
				Vector3 point = (pair[0].transform.position + pair[1].transform.position) / 2;
				Send(pair[0], pair[1], point);
				Send(pair[1], pair[0], point);
			}
		}

		static void Send(Collider self, Collider other, Vector3 point)
		{
			if (!self || !other) return;
			Collision c = new Collision();
			c.gameObject = other.gameObject;
			c.collider = other;
			c.contacts = new ContactPoint[] { new ContactPoint { point = point } };
			foreach (Component m in self.gameObject.components.ToArray())
				if (m is MonoBehaviour && m) Host.Call(m, "OnCollisionEnter", c, true);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>A perspective ray through a pixel of the screen, y up from the bottom.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
			float aspect = Screen.width / (float)Screen.height;
			float px = (position.x / Screen.width * 2 - 1) * t * aspect;
			float py = (position.y / Screen.height * 2 - 1) * t;
			Transform tr = transform;
			return new Ray(tr.position, tr.forward + tr.right * px + tr.up * py);
		}

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.Live())
				{
					Camera c = go.camera;
					if (go.tag == "MainCamera" && c != null && c.enabled) return c;
				}
				return null;
			}
		}
	}
}
