/*
 * A plain stand-in for the Unity engine: the value types, renderers, sprites, sounds, camera and
 * 2D physics components that the game's scripts use. Nothing is drawn and nothing is heard:
 * sprites and clips are named blank placeholders.
 */
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y)
			: this(x, y, 0)
		{
		}

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Keeps the Euler angles it was made from.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);

		public Material()
		{
		}

		public Material(Material source)
		{
			color = source.color;
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		private static readonly System.Collections.Generic.List<string> layers = new System.Collections.Generic.List<string> { "Default" };
		private Material mat;
		private string layerName = "Default";

		public Material material { get => mat ??= new Material(); set => mat = value; }

		public string sortingLayerName { get => layerName; set => layerName = value; }

		// Layer 0 is "Default"; other names get ids as they are first used.
		public int sortingLayerID
		{
			get
			{
				if (!layers.Contains(layerName))
				{
					layers.Add(layerName);
				}
				return layers.IndexOf(layerName);
			}
			set => layerName = layers[value];
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	// Play starts the clip over: from the time a script set since the last Play, else from 0. The
	// frames move the position on until the clip ends.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		internal float position;
		private bool seek;

		public float time
		{
			get => position;
			set
			{
				position = value;
				seek = true;
			}
		}

		public bool isPlaying { get; internal set; }

		public void Play()
		{
			if (!seek || clip != null && position >= clip.length)
			{
				position = 0;
			}
			seek = false;
			isPlaying = true;
		}
	}

	public class Rigidbody2D : Component
	{
		internal float velocityY;

		public float gravityScale = 1;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
	}
}
