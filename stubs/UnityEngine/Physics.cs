// Part of the Unity engine stand-in: a plain physics step with rigidbodies, box and sphere colliders (as
// axis-aligned boxes and spheres), triggers, collisions and raycasts.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		/// <summary>
		/// Physics.Step never turns this into rotation in this stub, while Unity rotates the body
		/// by it.
		/// </summary>
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode) { velocity += Change(force, mode); }
		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
		/// <summary>
		/// Torque changes angular velocity the way force changes velocity, divided by mass only;
		/// Unity divides by the inertia tensor instead.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += Change(torque, mode); }
		Vector3 Change(Vector3 f, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: return f * (Time.fixedDeltaTime / mass);
				case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
				case ForceMode.Impulse: return f / mass;
				default: return f;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		/// <summary>The point of this collider nearest to p.</summary>
		internal virtual Vector3 Closest(Vector3 p) { return bounds.ClosestPoint(p); }
		internal virtual bool RayHit(Ray ray, out float distance) { return bounds.IntersectRay(ray, out distance); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 e = Vector3.Scale(new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)), size) * 0.5f;
				Vector3 r = transform.rotation * new Vector3(e.x, 0, 0), u = transform.rotation * new Vector3(0, e.y, 0), f = transform.rotation * new Vector3(0, 0, e.z);
				Vector3 ext = new Vector3(Mathf.Abs(r.x) + Mathf.Abs(u.x) + Mathf.Abs(f.x), Mathf.Abs(r.y) + Mathf.Abs(u.y) + Mathf.Abs(f.y), Mathf.Abs(r.z) + Mathf.Abs(u.z) + Mathf.Abs(f.z));
				return new Bounds(transform.TransformPoint(center), ext * 2f);
			}
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
		public override Bounds bounds { get { float r = WorldRadius; return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r) * 2f); } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 c = transform.TransformPoint(center), d = p - c;
			return d.magnitude <= WorldRadius ? p : c + d.normalized * WorldRadius;
		}
		internal override bool RayHit(Ray ray, out float distance)
		{
			Vector3 c = transform.TransformPoint(center), oc = ray.origin - c;
			float b = Vector3.Dot(oc, ray.direction), q = oc.sqrMagnitude - WorldRadius * WorldRadius, disc = b * b - q;
			distance = 0;
			if (disc < 0) return false;
			// As Unity does, a ray that starts inside the sphere does not hit it.
			distance = -b - Mathf.Sqrt(disc);
			return distance >= 0;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		/// <summary>How much of the speed into a surface comes back out after a collision.</summary>
		public static float bounce = 0.4f;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders()
		{
			List<Collider> l = new List<Collider>();
			foreach (GameObject go in Engine.Live())
				if (go.activeInHierarchy) foreach (Component c in go.components) if (c is Collider k && k.enabled && !k.destroyed) l.Add(k);
			return l;
		}

		internal static void Step(float dt)
		{
			List<Collider> all = Colliders();
			List<Rigidbody> bodies = new List<Rigidbody>();
			foreach (Collider c in all) { Rigidbody rb = c.attachedRigidbody; if (rb && !bodies.Contains(rb)) bodies.Add(rb); }
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			foreach (Rigidbody rb in bodies)
			{
				if (!rb || !rb.gameObject.activeInHierarchy) continue;
				if (!rb.isKinematic)
				{
					if (rb.useGravity) rb.velocity += gravity * dt;
					rb.velocity *= Mathf.Clamp01(1f - rb.drag * dt);
					rb.angularVelocity *= Mathf.Clamp01(1f - rb.angularDrag * dt);
				}
				Vector3 move = rb.isKinematic ? Vector3.zero : rb.velocity * dt;
				float size = 0.05f;
				foreach (Collider c in rb.gameObject.GetComponents<Collider>()) if (c.enabled) size = Mathf.Max(size, Mathf.Min(c.bounds.extents.x, Mathf.Min(c.bounds.extents.y, c.bounds.extents.z)));
				int steps = (int)Mathf.Clamp(System.MathF.Ceiling(move.magnitude / (size * 0.5f)), 1, 64);
				for (int s = 0; s < steps && rb && !rb.destroyed; s++)
				{
					if (!rb.isKinematic) rb.transform.position += rb.velocity * (dt / steps);
					Overlaps(rb, all, now);
				}
			}
			// Every pair that stops touching gets OnTriggerExit, solid collision pairs included,
			// where Unity sends OnCollisionExit for those. This stub sends no Stay messages of
			// either kind.
			foreach ((Collider, Collider) p in touching) if (!now.Contains(p) && p.Item1 && p.Item2) { Engine.Send(p.Item1.gameObject, "OnTriggerExit", p.Item2); Engine.Send(p.Item2.gameObject, "OnTriggerExit", p.Item1); }
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Overlaps(Rigidbody rb, List<Collider> all, HashSet<(Collider, Collider)> now)
		{
			foreach (Collider mine in rb.gameObject.GetComponents<Collider>())
			{
				if (!mine.enabled || mine.destroyed) continue;
				foreach (Collider other in all)
				{
					if (!rb || rb.destroyed || !mine || !mine.enabled) return;
					if (!other || !other.enabled || other.gameObject == rb.gameObject || !other.gameObject.activeInHierarchy) continue;
					if (other.attachedRigidbody && TestedFromOther(other, mine)) continue;
					if (!Touch(mine, other, out Vector3 point, out Vector3 normal, out float depth)) continue;
					(Collider, Collider) key = Key(mine, other);
					bool first = !touching.Contains(key) && !now.Contains(key);
					now.Add(key);
					if (mine.isTrigger || other.isTrigger)
					{
						if (first) { Engine.Send(mine.gameObject, "OnTriggerEnter", other); Engine.Send(other.gameObject, "OnTriggerEnter", mine); }
						continue;
					}
					if (!rb.isKinematic)
					{
						rb.transform.position += normal * depth;
						float into = Vector3.Dot(rb.velocity, normal);
						if (into < 0) rb.velocity -= normal * into * (1f + bounce);
					}
					// A kinematic body touching a collider without a rigidbody also gets
					// OnCollisionEnter here, which Unity does not send.
					if (first)
					{
						ContactPoint cp = new ContactPoint { point = point, normal = normal, thisCollider = mine, otherCollider = other };
						Engine.Send(mine.gameObject, "OnCollisionEnter", new Collision { collider = other, contacts = new[] { cp }, relativeVelocity = rb.velocity });
						cp.thisCollider = other; cp.otherCollider = mine; cp.normal = -normal;
						Engine.Send(other.gameObject, "OnCollisionEnter", new Collision { collider = mine, contacts = new[] { cp }, relativeVelocity = -rb.velocity });
					}
				}
			}
		}
		// Two moving bodies are tested once, from the one that comes first.
		static bool TestedFromOther(Collider other, Collider mine) { return !other.attachedRigidbody.isKinematic && other.GetHashCode() < mine.GetHashCode(); }
		static (Collider, Collider) Key(Collider a, Collider b) { return a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a); }

		/// <summary>Whether two colliders overlap; the normal and depth push the first out of the second.</summary>
		static bool Touch(Collider a, Collider b, out Vector3 point, out Vector3 normal, out float depth)
		{
			point = normal = Vector3.zero; depth = 0;
			if (a is SphereCollider s)
			{
				Vector3 c = s.transform.TransformPoint(s.center);
				point = b.Closest(c);
				Vector3 d = c - point;
				float r = s.WorldRadius;
				if (d.sqrMagnitude > r * r) return false;
				if (d.sqrMagnitude < 1e-8f) { d = c - b.bounds.center; if (d.sqrMagnitude < 1e-8f) d = Vector3.up; }
				normal = d.normalized;
				depth = r - (c - point).magnitude;
				return true;
			}
			// When a is a box and b a sphere, the sphere is tested as its bounding box, unlike
			// Unity, which tests the real sphere.
			Bounds x = a.bounds, y = b.bounds;
			if (!x.Intersects(y)) return false;
			Vector3 over = Vector3.Min(x.max, y.max) - Vector3.Max(x.min, y.min);
			Vector3 dir = x.center - y.center;
			if (over.x <= over.y && over.x <= over.z) { normal = new Vector3(Mathf.Sign(dir.x), 0, 0); depth = over.x; }
			else if (over.y <= over.z) { normal = new Vector3(0, Mathf.Sign(dir.y), 0); depth = over.y; }
			else { normal = new Vector3(0, 0, Mathf.Sign(dir.z)); depth = over.z; }
			point = y.ClosestPoint(x.center);
			return true;
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray.origin, ray.direction, out hit, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast(origin, direction, out hit, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Raycast(origin, direction, out RaycastHit hit, maxDistance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			if (direction.sqrMagnitude == 0f) return false;
			Ray ray = new Ray(origin, direction);
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				if (!c.RayHit(ray, out float d) || d < 0 || d > best) continue;
				best = d; found = true;
				// For a box the normal points from the bounds' center to the hit point, not
				// straight out of the hit face as in Unity.
				Vector3 p = ray.GetPoint(d), n = (p - c.bounds.center);
				hit = new RaycastHit { point = p, distance = d, collider = c, normal = n.sqrMagnitude > 0 ? n.normalized : -ray.direction };
			}
			return found;
		}
	}
}
