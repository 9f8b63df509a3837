// Stand-in for the game engine's value types, components and attributes, not the engine.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);

		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);

		public override string ToString () => $"({x}, {y})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString () => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1f;
		// The last force given, for the host to read.
		public Vector2 force;

		public void AddForce (Vector2 force)
		{
			// The stub only records the latest force and moves nothing, unlike Unity, which
			// accumulates forces and applies them in its physics step.
			this.force = force;
		}
	}

	public class AudioSource : Component
	{
		public bool playOnAwake = true;
		public AudioClip clip;
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public class AudioClip : Object { }

	public class Collider2D : Component { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public class SerializeField : Attribute { }

	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}
}
