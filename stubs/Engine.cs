// Stand-in for the Unity engine (namespace UnityEngine), written for this project because Unity
// can't run here: the scene's objects, the messages the engine sends to scripts, coroutines and the
// frame loop. Engine is the host's side of it; example/ builds the levels and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the host calls: the scene, the buttons held, the level builder and one frame.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly HashSet<string> Held = new HashSet<string>();
		public static Action<int> Builder;
		public static bool Quit;
		internal static int pendingLevel = -1;
		static readonly List<Routine> routines = new List<Routine>();
		static double clock;
		static int frame;

		/// <summary>
		/// Unloads the current level, its objects and coroutines, has the host build another and
		/// starts its scripts before their first Update.
		/// </summary>
		public static void Load(int level)
		{
			Objects.Clear();
			routines.Clear();
			pendingLevel = -1;
			Application.loadedLevel = level;
			Builder(level);
			foreach (GameObject o in Objects.ToArray())
				o.SendMessage("Start");
		}

		/// <summary>
		/// Update, then the coroutines that are due, those waiting for the end of the frame, and
		/// last a level load asked for during the frame.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			frame++;
			foreach (GameObject o in Objects.ToArray())
				o.SendMessage("Update");
			foreach (Routine r in routines.ToArray())
				if (r.wait is WaitForSeconds ? clock >= r.until : !(r.wait is WaitForEndOfFrame) && r.frame < frame)
					Step(r);
			foreach (Routine r in routines.ToArray())
				if (r.wait is WaitForEndOfFrame)
					Step(r);
			if (pendingLevel >= 0)
			{
				Console.WriteLine("level " + pendingLevel + " loads");
				Load(pendingLevel);
			}
		}

		internal static void StartRoutine(IEnumerator body, MonoBehaviour owner)
		{
			Routine r = new Routine { body = body, owner = owner };
			routines.Add(r);
			Step(r);
		}

		internal static void StopRoutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			r.frame = frame;
			if (r.wait is WaitForSeconds w)
				r.until = clock + w.seconds;
		}

		class Routine
		{
			public IEnumerator body;
			public MonoBehaviour owner;
			public object wait;
			public int frame;
			public double until;
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static void DestroyObject(Object obj)
		{
			Engine.Objects.Remove(obj as GameObject);
		}
	}

	public sealed class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		/// <summary>
		/// Calls the method of that name, private ones too, on each script of the object, with the
		/// value where the method takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, MonoBehaviour.Any);
				if (c is MonoBehaviour && m != null)
					m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(routine, this);

		public void StartCoroutine(string methodName) => Engine.StartRoutine((IEnumerator)GetType().GetMethod(methodName, Any).Invoke(this, null), this);

		public void StopAllCoroutines() => Engine.StopRoutines(this);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}
}
