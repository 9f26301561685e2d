// A plain stand-in for the Unity engine, written from the callers in src/: bodies, colliders and
// the camera. Nothing moves or collides by itself; the example program places bodies and delivers
// contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public float drag;

		// The force acts for one frame.
		public void AddForce(Vector2 force)
		{
			velocity.x += force.x / mass / Application.targetFrameRate;
			velocity.y += force.y / mass / Application.targetFrameRate;
		}
	}

	public class Collider2D : Component
	{
		// Engine side: the collider's box, centred on its object.
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Vector2 relativeVelocity;
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject obj in Engine.objects)
			{
				Collider2D collider = obj.GetComponent<Collider2D>();
				if (collider == null || (layerMask & (1 << obj.layer)) == 0) continue;
				Vector3 centre = obj.transform.position;
				float dx = Math.Max(Math.Abs(point.x - centre.x) - collider.size.x / 2, 0);
				float dy = Math.Max(Math.Abs(point.y - centre.y) - collider.size.y / 2, 0);
				if (dx * dx + dy * dy <= radius * radius) colliders.Add(collider);
			}
			return colliders.ToArray();
		}
	}

	// Orthographic: orthographicSize is half the screen's height in world units.
	public class Camera : Component
	{
		public int pixelWidth = 1280;
		public int pixelHeight = 720;
		public float orthographicSize = 5;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / pixelHeight;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (position.x - pixelWidth / 2f) * unit,
				centre.y + (position.y - pixelHeight / 2f) * unit, centre.z + position.z);
		}
	}
}
