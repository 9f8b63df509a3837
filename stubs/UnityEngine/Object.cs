// Stand-in for the game engine's objects, not the engine: plain state that the scripts and a host drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (GameObject obj)
		{
			// Removal is immediate in this stub, while Unity destroys the object only after the
			// current frame's update loop.
			Engine.objects.Remove (obj);
		}

		// The copy carries the original's components, with their field values.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components)
				copy.components.Add (c.CopyFor (copy));
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent> ())
				if (!components.Any (required.type.IsInstanceOfType))
					AddComponent (required.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.tag == tag).ToArray ();
		}

		// Delivers a message such as OnTriggerEnter2D to each behaviour that has a method of that name.
		public void SendMessage (string methodName, object value = null)
		{
			// A component without the method is skipped silently here, whereas Unity's default
			// logs an error when no receiver has it.
			foreach (Component c in components.ToList ())
				Engine.Call (c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyFor (GameObject copy)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = copy;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (this, routine);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}
}
