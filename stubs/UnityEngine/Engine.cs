/*
 * A plain stand-in for the Unity engine's player loop, which the host drives: scene loading
 * through loaders that the host registers, messages sent by name, and fixed 0.02 s frames with
 * gravity, trigger boxes and clicks. It is not an engine: there is no renderer and no sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;

		private static readonly Dictionary<string, Action> loaders = new Dictionary<string, Action>();
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		private static bool loading;
		private static bool inFrame;
		private static string pending;

		// Tells the host the name of each scene once its objects are made, before their Awake.
		public static event Action<string> SceneLoaded;

		public static string SceneName { get; private set; } = "";

		// The active objects still in the scene, in the order they were made.
		public static List<GameObject> Objects => Active.ToList();

		internal static IEnumerable<GameObject> Active => objects.Where(o => o.active);

		public static void Register(string scene, Action loader)
		{
			loaders[scene] = loader;
		}

		// Empties the scene, the clock and the saved preferences, and seeds the random numbers.
		public static void Reset(int seed)
		{
			foreach (GameObject o in objects)
			{
				Kill(o);
			}
			objects.Clear();
			touching.Clear();
			pending = null;
			SceneName = "";
			Time.time = 0;
			Random.InitState(seed);
			PlayerPrefs.DeleteAll();
		}

		// A load asked for during a frame takes effect at the frame's end; otherwise at once.
		internal static void RequestLoad(string scene)
		{
			pending = scene;
			if (!inFrame)
			{
				LoadPending();
			}
		}

		public static void Frame(GameObject clicked = null)
		{
			inFrame = true;
			try
			{
				Time.time += Step;
				foreach (Component c in Live(false))
				{
					if (Alive(c) && !c.started)
					{
						c.started = true;
						Send(c, "Start");
					}
				}
				Physics();
				Send(Live(true), "FixedUpdate");
				if (clicked != null && Alive(clicked.transform))
				{
					Input.mouseDown = true;
					Send(clicked.components.ToList(), "OnMouseDown");
				}
				Send(Live(true), "Update");
				foreach (AudioSource source in Live(true).OfType<AudioSource>().Where(s => s.isPlaying))
				{
					source.position += Step;
					if (source.clip == null || source.position >= source.clip.length)
					{
						source.isPlaying = false;
						source.position = 0;
					}
				}
			}
			finally
			{
				inFrame = false;
				Input.mouseDown = false;
			}
			LoadPending();
		}

		internal static void Add(GameObject o)
		{
			objects.Add(o);
			o.inScene = true;
		}

		internal static void Remove(GameObject o)
		{
			objects.Remove(o);
			Kill(o);
		}

		internal static void AwakeAll(List<Component> components)
		{
			if (loading)
			{
				return;
			}
			foreach (Component c in components)
			{
				if (!c.awoken && Alive(c))
				{
					c.awoken = true;
					Send(c, "Awake");
				}
			}
		}

		// Copies the object with its tag, transform and components; scripts keep their public and
		// serialized fields, as Unity copies them. The copy's Awake runs at once.
		internal static GameObject Clone(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (t.Assembly == typeof(Component).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField)))
						{
							object value = f.GetValue(c);
							f.SetValue(n, value is Material m ? new Material(m) : value);
						}
					}
				}
				copy.Attach(n, false);
			}
			AwakeAll(copy.components.ToList());
			return copy;
		}

		private static void LoadPending()
		{
			if (pending == null)
			{
				return;
			}
			string scene = pending;
			pending = null;
			if (!loaders.TryGetValue(scene, out Action loader))
			{
				throw new InvalidOperationException("no scene " + scene);
			}
			foreach (GameObject o in objects.Where(o => !o.keep).ToList())
			{
				Remove(o);
			}
			touching.Clear();
			SceneName = scene;
			loading = true;
			try
			{
				loader();
			}
			finally
			{
				loading = false;
			}
			SceneLoaded?.Invoke(scene);
			AwakeAll(Objects.SelectMany(o => o.components).ToList());
		}

		private static void Kill(GameObject o)
		{
			o.destroyed = true;
			o.inScene = false;
			foreach (Component c in o.components)
			{
				c.destroyed = true;
			}
		}

		private static bool Alive(Component c)
		{
			return !c.destroyed && c.gameObject.active && c.gameObject.inScene;
		}

		private static List<Component> Live(bool started)
		{
			return Active.SelectMany(o => o.components).Where(c => c.awoken && (!started || c.started)).ToList();
		}

		// Gravity moves each body; a trigger box hears OnTriggerEnter2D when another object's
		// collider first comes inside it.
		private static void Physics()
		{
			List<Component> live = Live(true);
			foreach (Rigidbody2D body in live.OfType<Rigidbody2D>())
			{
				body.velocityY -= 9.81f * body.gravityScale * Step;
				Vector3 p = body.transform.position;
				body.transform.position = new Vector3(p.x, p.y + body.velocityY * Step, p.z);
			}
			foreach (BoxCollider2D box in live.OfType<BoxCollider2D>().Where(b => b.isTrigger))
			{
				foreach (Collider2D other in live.OfType<Collider2D>().Where(o => o.gameObject != box.gameObject))
				{
					if (!Alive(box) || !Alive(other))
					{
						continue;
					}
					Vector3 c = box.transform.position;
					Vector3 s = box.transform.localScale;
					Vector3 p = other.transform.position;
					bool inside = Math.Abs(p.x - c.x) <= box.size.x * Math.Abs(s.x) / 2 && Math.Abs(p.y - c.y) <= box.size.y * Math.Abs(s.y) / 2;
					if (!inside)
					{
						touching.Remove((box, other));
					}
					else if (touching.Add((box, other)))
					{
						Send(box.gameObject.components.ToList(), "OnTriggerEnter2D", other);
					}
				}
			}
		}

		private static void Send(List<Component> components, string message, params object[] args)
		{
			foreach (Component c in components)
			{
				if (Alive(c))
				{
					Send(c, message, args);
				}
			}
		}

		// Finds the message by name, private or public, as Unity does.
		private static void Send(Component c, string message, params object[] args)
		{
			if (!(c is MonoBehaviour))
			{
				return;
			}
			Type type = c.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				}
				messages[(type, message)] = method;
			}
			try
			{
				method?.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
