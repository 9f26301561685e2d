// A plain stand-in for the Unity engine, written from the callers in src/: objects, components and
// messages by name. No rendering and no physics simulation.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;
		internal bool destroyed;

		// Marks the object; the engine removes it at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.doomed.Add(obj);
		}

		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class ScriptableObject : Object {}
	public class Sprite : Object {}
	public class Texture2D : Object {}
	public class AudioClip : Object {}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) behaviour.Call("Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(obj => obj.name == name);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.Call(methodName, value)) received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Calls the method of that name, whatever its access; false when this script has none.
		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return false;
			ParameterInfo[] parameters = method.GetParameters();
			method.Invoke(this, parameters.Length == 0 ? null : new object[] { value ?? parameters[0].DefaultValue });
			return true;
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Pending { behaviour = this, methodName = methodName,
				due = Engine.frame + Engine.Frames(time), repeat = Engine.Frames(repeatRate) });
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Engine side: the local position is kept as it is.
		public Transform parent
		{
			get { return parentTransform; }
			// Unity's setter keeps the world position instead and changes the local one.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// The world position is the parent's position plus the local one, ignoring the
			// parent's rotation and scale, unlike Unity, which applies both.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			// Returns the local angles exactly as set, unlike Unity, which gives the world
			// rotation with each angle kept within 0 to 360.
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		public void Translate(Vector3 translation)
		{
			// Adds straight to the local position, unlike Unity, whose Translate by default moves
			// along the object's own rotated axes.
			localPosition = localPosition + translation;
		}

		public Transform Find(string name)
		{
			return children.Find(child => child.gameObject.name == name);
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}
	}
}
