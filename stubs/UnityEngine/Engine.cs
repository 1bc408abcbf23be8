// Stand-in for the Unity engine (UnityEngine): the objects, behaviours and maths that the game's scripts call.
// It renders nothing; the player (player/Player.cs) loads the scenes and runs the frames.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public Camera camera;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

		public Camera camera { get { return gameObject.camera; } }

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}

		// Runs the named coroutine to its first yield at once.
		public void StartCoroutine(string methodName)
		{
			Resume((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
		}

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		// Resumes the coroutines whose wait is over; the player calls it once a frame.
		internal void RunCoroutines()
		{
			foreach (var due in waiting.FindAll(w => w.Key <= Time.time))
			{
				waiting.Remove(due);
				Resume(due.Value);
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Rotation is kept as Euler angles in 0..360, and a rotation adds to them axis by axis.
	public class Transform
	{
		public Vector3 position;
		Vector3 angles;

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		static float Wrap(float angle)
		{
			return (angle % 360 + 360) % 360;
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Rotate(axis * angle);
		}

		public void LookAt(Transform target)
		{
			Vector3 d = new Vector3(target.position.x - position.x, target.position.y - position.y, target.position.z - position.z);
			float degrees = 180 / (float)System.Math.PI;
			eulerAngles = new Vector3(-(float)System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees, (float)System.Math.Atan2(d.x, d.z) * degrees, 0);
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		// A pinhole projection along the camera's z axis; the camera's rotation is left out.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float depth = position.z - transform.position.z;
			float scale = Screen.height / 2 / (float)System.Math.Tan(fieldOfView * System.Math.PI / 360) / depth;
			return new Vector3(Screen.width / 2 + (position.x - transform.position.x) * scale, Screen.height / 2 + (position.y - transform.position.y) * scale, depth);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 forward = new Vector3(0, 0, 1);
		public static Vector3 left = new Vector3(-1, 0, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3(v.x * f, v.y * f, v.z * f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		// From min to max, max left out.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}
}
