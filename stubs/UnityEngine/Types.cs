// Stand-in for Unity's value types and the built-in components that src/ uses (Unity doesn't run here).
// There is no art and no sound: a sprite is blank with a colour, a clip is silent with a length, and the
// orthographic camera maps a fixed screen of 1136 x 640 pixels onto the world.
namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 left { get { return new Vector2 (-1, 0); } }

		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	// Holds the Euler angles it stands for.
	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class AudioClip : Object {
		public float length { get; private set; }

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		bool playing;
		float start;

		// From Play until the clip's length has passed, unless paused; always while looping.
		public bool isPlaying { get { return playing && clip != null && (loop || Time.time < start + clip.length); } }

		public void Play () {
			playing = true;
			start = Time.time;
		}

		public void Pause () {
			playing = false;
		}
	}

	// Runs while enabled; there are no animation clips to play.
	public class Animator : Behaviour {
		public void Play (string stateName) {
		}
	}

	public class Renderer : Component {
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class ParticleSystem : Component {
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		// Boxes of size times the local scale, centred on the objects.
		internal bool Overlaps (BoxCollider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 s = transform.localScale, t = other.transform.localScale;
			return System.Math.Abs (a.x - b.x) * 2 < System.Math.Abs (size.x * s.x) + System.Math.Abs (other.size.x * t.x)
				&& System.Math.Abs (a.y - b.y) * 2 < System.Math.Abs (size.y * s.y) + System.Math.Abs (other.size.y * t.y);
		}
	}

	public class Camera : Behaviour {
		const float width = 1136, height = 640;
		public float orthographicSize = 20;

		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject g = GameObject.FindGameObjectWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		float unit { get { return 2 * orthographicSize / height; } }

		public Vector3 ViewportToWorldPoint (Vector3 position) {
			return ScreenToWorldPoint (new Vector3 (position.x * width, position.y * height, position.z));
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (position.x - width / 2) * unit, c.y + (position.y - height / 2) * unit, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3 ((position.x - c.x) / unit + width / 2, (position.y - c.y) / unit + height / 2, position.z - c.z);
		}
	}
}
