// A plain stand-in for the Unity engine, written from the callers in src/: the engine's own side,
// which the example program drives. One scene of live objects and one frame at a time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour behaviour;
			public string methodName;
			public int due;
			public int repeat;
		}

		internal static int frame;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<Pending> invokes = new List<Pending>();

		// Invoke times count frames at the rate the scripts set.
		internal static int Frames(float seconds)
		{
			return (int)Math.Round(seconds * Application.targetFrameRate);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject obj in objects)
				foreach (Component component in obj.components)
					if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
			return behaviours;
		}

		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour behaviour in Behaviours())
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Call("FixedUpdate", null);
			foreach (MonoBehaviour behaviour in Behaviours()) behaviour.Call("Update", null);
			foreach (Pending pending in invokes.ToArray())
				if (pending.due <= frame && !pending.behaviour.destroyed)
				{
					if (pending.repeat > 0) pending.due += pending.repeat;
					else invokes.Remove(pending);
					pending.behaviour.Call(pending.methodName, null);
				}
			foreach (Object obj in doomed)
			{
				if (obj is GameObject) Remove((GameObject)obj);
				else
				{
					Component component = (Component)obj;
					component.destroyed = true;
					component.gameObject.components.Remove(component);
				}
			}
			doomed.Clear();
			invokes.RemoveAll(pending => pending.behaviour.destroyed);
			Input.ClearEdges();
		}

		static void Remove(GameObject obj)
		{
			obj.destroyed = true;
			objects.Remove(obj);
			foreach (Component component in obj.components) component.destroyed = true;
			foreach (Transform child in obj.transform.children.ToArray()) Remove(child.gameObject);
			obj.transform.parent = null;
		}

		// Empties the scene for a level load.
		public static void Clear()
		{
			foreach (GameObject obj in objects) obj.destroyed = true;
			objects.Clear();
			doomed.Clear();
			invokes.Clear();
		}
	}
}
