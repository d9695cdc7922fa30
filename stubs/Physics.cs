// Stand-in for the Unity engine: the camera, ray casts and rigid bodies. Colliders are spheres
// around their objects' positions; the host sends the trigger and collision messages.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public int pixelWidth = 800, pixelHeight = 480;

		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();

		public Ray ScreenPointToRay (Vector3 position)
		{
			float f = pixelHeight / 2f / (float)System.Math.Tan (fieldOfView * System.Math.PI / 360);
			Vector3 d = new Vector3 (position.x - pixelWidth / 2f, position.y - pixelHeight / 2f, f);
			return new Ray (transform.position, transform.rotation * d.normalized);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider in front of the ray's origin within maxDistance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (GameObject o in Engine.objects) {
				Collider c = o.GetComponent<Collider> ();
				if (c == null || !c.enabled || !o.activeInHierarchy) continue;
				Vector3 oc = ray.origin - o.transform.position;
				float b = Vector3.Dot (oc, ray.direction), disc = b * b - Vector3.Dot (oc, oc) + c.radius * c.radius;
				float t = disc < 0 ? -1 : -b - (float)System.Math.Sqrt (disc);
				if (t >= 0 && t <= hit.distance)
					hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * t, distance = t };
			}
			return hit.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		/// <summary>A force applied over one physics step of 0.02 s to a body of mass 1.</summary>
		public void AddForce (Vector3 force) => velocity += force * 0.02f;
	}

	public class Collider : Behaviour
	{
		public float radius = 0.5f;
	}

	public class BoxCollider : Collider { }

	public class SphereCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}
}
