// Stand-in for the Unity engine's frame loop, time, input and log (not Unity itself), and the
// class Host, which is not engine API: it plays the part of Unity's player for the example and
// the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;
	}

	public static class Time
	{
		/// <summary>
		/// Seconds that the current frame covers.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>
	/// Not engine API: what Unity's player does around the scripts.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// Steps one frame of deltaTime seconds: Start once on each enabled behaviour not yet
		/// started, then Update on each enabled behaviour of a live object.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			List<Behaviour> behaviours = new List<Behaviour>(Object.FindObjectsOfType<Behaviour>());
			foreach (Behaviour behaviour in behaviours)
			{
				if (behaviour && behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			foreach (Behaviour behaviour in behaviours)
			{
				if (behaviour && behaviour.enabled && behaviour.started)
				{
					Send(behaviour, "Update");
				}
			}
		}

		/// <summary>
		/// Makes the object an asset that Resources.Load finds under path; a game object leaves
		/// the scene.
		/// </summary>
		public static void RegisterAsset(string path, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go)
			{
				foreach (Transform t in Object.FindObjectsOfType<Transform>())
				{
					if (t.root == go.transform)
					{
						GameObject.live.Remove(t.gameObject);
					}
				}
			}
			Resources.assets[path] = asset;
		}

		/// <summary>
		/// Sets the touches that Input reports until the next call.
		/// </summary>
		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches;
		}

		/// <summary>
		/// Calls the parameterless message method of that name, of any access, declared on the
		/// target's class or the nearest base class.
		/// </summary>
		internal static void Send(object target, string message)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}
}
