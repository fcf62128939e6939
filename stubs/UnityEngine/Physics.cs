// Stand-in for the Unity engine: an orthographic camera, box colliders and raycasts.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	// A box: the transform's position, sized by its localScale.
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public static class Physics
	{
		// Hits the nearest enabled collider that the ray enters within distance; a ray that
		// starts inside a box, or has no direction, does not hit it.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			bool found = false;
			foreach (GameObject g in Application.objects)
			{
				Collider c = g.collider;
				if (c == null || !c.enabled) continue;
				Vector3 p = g.transform.position, s = g.transform.localScale;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float o = ray.origin[i], d = ray.direction[i], lo = p[i] - Math.Abs(s[i]) / 2, hi = p[i] + Math.Abs(s[i]) / 2;
					if (d == 0) { if (o < lo || o > hi) far = -1; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near >= 0 && near <= far && near <= distance && (!found || near < hit.distance))
				{
					found = true;
					hit.transform = g.transform;
					hit.distance = near;
				}
			}
			return found;
		}
	}

	// Looks along +z with no rotation; orthographicSize is half the view's height in world units.
	public class Camera : Component
	{
		public float aspect = (float)Screen.width / Screen.height;
		public float orthographicSize = 1;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Application.objects)
					if (g.tag == "MainCamera" && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 o = transform.position;
			o.x += (position.x / Screen.width * 2 - 1) * orthographicSize * aspect;
			o.y += (position.y / Screen.height * 2 - 1) * orthographicSize;
			return new Ray(o, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3((d.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (d.y / orthographicSize + 1) / 2 * Screen.height, d.z);
		}
	}
}
