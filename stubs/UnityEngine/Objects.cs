// Stand-in for the Unity 4 engine, which does not run here: game objects, their components and the Unity 4 shortcuts.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate (Object original) {
			// Only a GameObject can be cloned here; any other Object throws InvalidCastException,
			// while Unity also clones components and assets.
			var o = (GameObject)original;
			return Instantiate(o, o.transform.position, o.transform.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object>();
			var copy = Copy((GameObject)original, null, map);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object v && map.ContainsKey(v)) f.SetValue(c, map[v]);
			foreach (var c in map.Values.OfType<Component>().ToList()) Host.Call(c, "Awake");
			return copy;
		}

		static GameObject Copy (GameObject o, Transform parent, Dictionary<Object, Object> map) {
			var c = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
			map[o] = c;
			map[o.transform] = c.transform;
			c.transform.position = o.transform.position;
			c.transform.rotation = o.transform.rotation;
			c.transform.localScale = o.transform.localScale;
			c.transform.parent = parent;
			foreach (var k in o.components.Where(k => !(k is Transform))) {
				var n = (Component)k.MemberwiseClone();
				n.gameObject = c;
				if (n is MonoBehaviour b) b.started = false;
				c.components.Add(n);
				map[k] = n;
			}
			foreach (var ch in o.transform.children.ToList()) Copy(ch.gameObject, c.transform, map);
			return c;
		}

		public static void Destroy (Object obj, float t = 0f) {
			// Only GameObjects can be destroyed here; a component throws InvalidCastException,
			// unlike Unity, which removes it.
			Host.doomed[(GameObject)obj] = t;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public void SetActiveRecursively (bool state) {
			activeSelf = state;
			foreach (var c in transform.children) c.gameObject.SetActiveRecursively(state);
		}

		public void SendMessage (string methodName) {
			Host.Send(this, methodName, null);
		}

		public static GameObject Find (string name) {
			// Matches the whole name only; Unity also reads "/" as a path through the hierarchy.
			return Host.Active().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that no active object has gives null, and so does an undefined one, unlike
			// Unity, which throws for a tag that is not defined.
			return Host.Active().FirstOrDefault(o => o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Light light { get { return gameObject.light; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		internal List<Transform> children = new List<Transform>();
		Transform up;

		/// <summary>
		/// The same field as rotation here; Unity's localRotation is relative to the parent.
		/// </summary>
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Transform parent {
			get { return up; }
			set {
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
			}
		}

		public Vector3 TransformDirection (float x, float y, float z) {
			return rotation * new Vector3(x, y, z);
		}
	}

	public class Texture2D : Object {
	}

	public class AudioClip : Object {
	}

	public class Material {
		public Texture2D mainTexture;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
		public Material sharedMaterial { get { return material; } set { material = value; } }
	}

	public class Light : Component {
		public bool enabled = true;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		// Not Unity's: what the example shows of the last sound played once.
		public AudioClip lastOneShot;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			lastOneShot = clip;
		}
	}

	public enum WrapMode { Default, Once, Loop }

	public class Animation : Component {
		public WrapMode wrapMode;
		// Not Unity's: the clip last faded in, for the example to show.
		public string lastClip;

		public void CrossFade (string animation, float fadeLength) {
			// Only records the name; nothing plays, so no clip ever finishes.
			lastClip = animation;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUIText : Component {
		public string text;
	}

	public class GUITexture : Component {
		public Texture2D texture;
		public Rect pixelInset;

		public Rect GetScreenRect () {
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest (Vector3 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision {
		public Collider collider;
	}
}
