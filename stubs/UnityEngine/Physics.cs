// Stand-in for the engine's physics (UnityEngine): Rigidbody motion (velocity, gravity, forces),
// colliders as boxes from position and lossyScale, contacts that call OnTriggerEnter or
// OnCollisionEnter/Stay/Exit, Physics.Raycast, and a terrain of sampled heights.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public float mass = 1f;

		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		public void AddForce(Vector3 f, ForceMode mode)
		{
			// Changes velocity at once, with Force scaled by this frame's deltaTime; Unity gathers
			// forces and applies them at the next physics step.
			velocity += f / mass * (mode == ForceMode.Impulse ? 1f : Time.deltaTime);
		}

		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }

		/// <summary>
		/// Moves bodies with no drag and no collision response, so only the terrain stops a fall,
		/// unlike Unity, where colliders push bodies apart.
		/// </summary>
		internal void Step(float dt)
		{
			if (useGravity) velocity += Physics.gravity * dt;
			transform.position += velocity * dt;
			float w = angularVelocity.magnitude;
			if (!freezeRotation && w > 1e-4f)
				transform.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
			Terrain t = Terrain.activeTerrain;
			if (t == null) return;
			float h = t.SampleHeight(transform.position);
			if (transform.position.y < h)
			{
				Vector3 p = transform.position;
				transform.position = new Vector3(p.x, h, p.z);
				if (velocity.y < 0f) velocity = new Vector3(velocity.x, 0f, velocity.z);
			}
		}
	}

	// A box centred on the object, as large as its lossyScale.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal bool Live { get { return enabled && gameObject.activeInHierarchy; } }

		internal virtual void Box(out Vector3 min, out Vector3 max)
		{
			// The box ignores rotation and stays aligned with the world axes, unlike Unity, whose
			// colliders turn with their object.
			Vector3 e = transform.lossyScale * 0.5f, p = transform.position;
			e = new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z));
			min = p - e; max = p + e;
		}

		internal virtual bool Touches(Collider o)
		{
			if (o is TerrainCollider) return o.Touches(this);
			Vector3 a0, a1, b0, b1;
			Box(out a0, out a1); o.Box(out b0, out b1);
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}

		// Distance along the ray to the box, or -1; a ray that starts inside finds nothing.
		internal virtual float Hit(Ray r, float max)
		{
			Vector3 b0, b1; Box(out b0, out b1);
			float t0 = 0f, t1 = max;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { b0.x, b0.y, b0.z }, hi = { b1.x, b1.y, b1.z };
			bool inside = true;
			for (int i = 0; i < 3; i++)
			{
				if (o[i] < lo[i] || o[i] > hi[i]) inside = false;
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return -1f; continue; }
				float ta = (lo[i] - o[i]) / d[i], tb = (hi[i] - o[i]) / d[i];
				if (ta > tb) { float s = ta; ta = tb; tb = s; }
				t0 = Math.Max(t0, ta); t1 = Math.Min(t1, tb);
				if (t0 > t1) return -1f;
			}
			return inside ? -1f : t0;
		}
	}

	// The ground under a body: touched when the body stands at or below the terrain height.
	public class TerrainCollider : Collider
	{
		internal override bool Touches(Collider o)
		{
			Terrain t = GetComponent<Terrain>();
			return o.transform.position.y <= t.SampleHeight(o.transform.position) + 0.05f;
		}

		internal override float Hit(Ray r, float max)
		{
			Terrain t = GetComponent<Terrain>();
			// Samples every 0.25 units along the ray, so the distance is only as fine as that
			// step, unlike Unity's exact terrain hit.
			for (float d = 0f; d <= max; d += 0.25f)
				if (r.GetPoint(d).y < t.SampleHeight(r.GetPoint(d))) return d;
			return -1f;
		}
	}

	// Heights on a square grid centred on the origin, read bilinearly.
	public class Terrain : Component
	{
		public static Terrain activeTerrain;
		public float[,] heights;
		public float size;

		public float SampleHeight(Vector3 p)
		{
			int n = heights.GetLength(0) - 1;
			float fx = Mathf.Clamp((p.x / size + 0.5f) * n, 0f, n), fz = Mathf.Clamp((p.z / size + 0.5f) * n, 0f, n);
			int x = Math.Min((int)fx, n - 1), z = Math.Min((int)fz, n - 1);
			float u = fx - x, v = fz - z;
			return (heights[x, z] * (1 - u) + heights[x + 1, z] * u) * (1 - v) + (heights[x, z + 1] * (1 - u) + heights[x + 1, z + 1] * u) * v;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// Fixed and internal here; Unity's Physics.gravity can be read and set by scripts.
		/// </summary>
		internal static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static Collider[] Live()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float max)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Live())
			{
				float d = c.Hit(ray, max);
				if (d >= 0f && d < best) { best = d; hit = new RaycastHit { point = ray.GetPoint(d), collider = c }; }
			}
			return hit.collider != null;
		}

		static void Tell(Collider self, Collider other, string what, bool trigger)
		{
			object arg = trigger ? (object)other : new Collision { collider = other };
			string m = (trigger ? "OnTrigger" : "OnCollision") + what;
			self.gameObject.SendMessage(m, arg);
			Rigidbody rb = self.GetComponentInParent<Rigidbody>();
			if (rb != null && rb.gameObject != self.gameObject) rb.gameObject.SendMessage(m, arg);
		}

		internal static void Simulate(float dt)
		{
			if (GameObject.all.Count == 0) touching.Clear();
			foreach (Rigidbody rb in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToArray()) rb.Step(dt);
			Collider[] cs = Live();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Length; i++)
				for (int j = i + 1; j < cs.Length; j++)
				{
					Collider a = cs[i], b = cs[j];
					if (a.GetComponentInParent<Rigidbody>() == null && b.GetComponentInParent<Rigidbody>() == null) continue;
					if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)) continue;
					if (a.Touches(b)) now.Add((a, b));
				}
			foreach ((Collider a, Collider b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger;
				bool was = touching.Contains((a, b));
				// Triggers get Enter only: no OnTriggerStay here, and no OnTriggerExit either,
				// since the exit loop below skips triggers; Unity sends both.
				if (trigger && was) continue;
				string what = was ? "Stay" : "Enter";
				Tell(a, b, what, trigger);
				Tell(b, a, what, trigger);
			}
			foreach ((Collider a, Collider b) in touching)
				if (!now.Contains((a, b)) && !(a.isTrigger || b.isTrigger) && a.Live && b.Live)
				{
					Tell(a, b, "Exit", false);
					Tell(b, a, "Exit", false);
				}
			touching = now;
		}
	}
}
