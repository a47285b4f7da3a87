// Stand-in for the Unity engine: only the members that the scripts in src/ call, written from
// those callers. No renderer, no collisions, no gravity; Host.cs plays the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum PrimitiveType { Cube }
	public enum KeyCode { F1, F2, F3, F4, F5, F6, F7, Return, UpArrow, DownArrow, LeftArrow, RightArrow }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f){ return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString (){ return "(" + Host.Show(x) + ", " + Host.Show(y) + ", " + Host.Show(z) + ")"; }
	}

	// Holds Euler angles in degrees: the scripts do no quaternion maths.
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		// Turns v as Unity does: z, then x, then y.
		public static Vector3 operator * (Quaternion q, Vector3 v){
			float r = q.eulerAngles.z * Mathf.Deg2Rad;
			v = new Vector3(v.x * MathF.Cos(r) - v.y * MathF.Sin(r), v.x * MathF.Sin(r) + v.y * MathF.Cos(r), v.z);
			r = q.eulerAngles.x * Mathf.Deg2Rad;
			v = new Vector3(v.x, v.y * MathF.Cos(r) - v.z * MathF.Sin(r), v.y * MathF.Sin(r) + v.z * MathF.Cos(r));
			r = q.eulerAngles.y * Mathf.Deg2Rad;
			return new Vector3(v.x * MathF.Cos(r) + v.z * MathF.Sin(r), v.y, v.z * MathF.Cos(r) - v.x * MathF.Sin(r));
		}
		/// <summary>
		/// Prints the Euler angles, unlike Unity, which prints the four quaternion components.
		/// </summary>
		public override string ToString (){ return eulerAngles.ToString(); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b){ this.r = r; this.g = g; this.b = b; a = 1; }
		public static Color black { get { return new Color(0, 0, 0); } }
		public override string ToString (){ return "RGBA(" + Host.Show(r) + ", " + Host.Show(g) + ", " + Host.Show(b) + ", " + Host.Show(a) + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString (){ return "(" + Host.Show(x) + ", " + Host.Show(y) + ", " + Host.Show(width) + ", " + Host.Show(height) + ")"; }
	}

	public class Mathf {
		public const float Deg2Rad = MathF.PI / 180;
		public static float Clamp (float v, float min, float max){ return v < min ? min : v > max ? max : v; }
		public static float Sin (float f){ return MathF.Sin(f); }
		public static float Cos (float f){ return MathF.Cos(f); }
	}

	public class Random {
		static System.Random gerador = new System.Random();
		public static int Range (int min, int max){ return gerador.Next(min, max); }
	}

	public class Time {
		// Fixed frame time; tests may set it.
		public static float deltaTime = 0.02f;
	}

	public class Screen {
		/// <summary>
		/// A fixed 800x600, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width = 800, height = 600;
	}

	public class Debug {
		public static void Log (object message){ Console.WriteLine(message); }
		public static void LogError (object message){ Console.WriteLine("ERROR: " + message); }
	}

	public class RenderSettings {
		public static bool fog;
		public static Color fogColor, ambientLight;
		public static float fogStartDistance, fogEndDistance;
		public static Material skybox;
	}

	public class Application {
		public static int loadedLevel;
		internal static int pending = -1;
		internal static bool quit;
		public static void LoadLevel (string name){ Console.WriteLine("LoadLevel " + name); pending = Array.IndexOf(Host.levels, name); }
		public static void LoadLevel (int index){ Console.WriteLine("LoadLevel " + index); pending = index; }
		public static void Quit (){ Console.WriteLine("Quit"); quit = true; }
	}

	public class Input {
		// Held this frame, held the frame before, and this frame's axes.
		internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKey (string name){ return held.Contains(name); }
		public static bool GetKey (KeyCode key){ return GetKey(key.ToString()); }
		public static bool GetKeyDown (string name){ return held.Contains(name) && !before.Contains(name); }
		public static bool GetKeyDown (KeyCode key){ return GetKeyDown(key.ToString()); }
		public static bool GetMouseButton (int button){ return GetKey("mouse" + button); }
		public static bool GetMouseButtonDown (int button){ return GetKeyDown("mouse" + button); }
		/// <summary>
		/// An axis that is not set gives 0 here, unlike Unity, which throws ArgumentException for
		/// an axis that is not set up.
		/// </summary>
		public static float GetAxis (string name){ float v; axes.TryGetValue(name.Replace(" ", ""), out v); return v; }
	}

	public class GUI {
		public static void DrawTexture (Rect r, Texture image){ Host.screen.Add("DrawTexture " + r + " " + Host.Show(image)); }
		public static bool Button (Rect r, string text){
			Host.screen.Add("Button " + r + " " + text);
			Vector3 c = Host.click ?? new Vector3(-1, -1, 0);
			bool clicou = c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
			if (clicou) Host.click = null;
			return clicou;
		}
		public static string TextField (Rect r, string text, int maxLength){
			if (Host.typed != null){
				text = (text ?? "") + Host.typed;
				text = text.Substring(0, Math.Min(text.Length, maxLength));
				Host.typed = null;
			}
			Host.screen.Add("TextField " + r + " " + text);
			return text;
		}
	}

	public class Object {
		public string name;
		internal bool destroyed, keep;
		/// <summary>
		/// Only this conversion treats a destroyed object as gone; == null stays a plain reference
		/// test here, unlike Unity, which overrides == for destroyed objects.
		/// </summary>
		public static implicit operator bool (Object o){ return o != null && !o.destroyed; }
		public static void Destroy (Object o){ o.destroyed = true; }
		public static void DontDestroyOnLoad (Object o){ o.keep = true; }
		// Copies the object and its components, field values and references kept.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation){
			GameObject copia = new GameObject(original.name + "(Clone)");
			foreach (Component c in ((GameObject) original).components)
				if (!(c is Transform)){
					// Clones keep the started flag, so a clone of a started script never gets
					// Start, and child objects are not copied. Unity copies the whole hierarchy
					// and starts every clone.
					Component nova = (Component) c.MemberwiseClone();
					nova.gameObject = copia;
					copia.components.Add(nova);
				}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public GameObject (string name){ this.name = name; AddComponent(typeof(Transform)); Host.scene.Add(this); }
		public Transform transform { get { return components[0] as Transform; } }
		public Rigidbody rigidbody { get { return GetComponent(typeof(Rigidbody)) as Rigidbody; } }
		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
		public Light light { get { return GetComponent(typeof(Light)) as Light; } }
		public Component GetComponent (Type type){ return components.Find(type.IsInstanceOfType); }
		/// <summary>
		/// No Awake is called, unlike Unity, which calls it during AddComponent.
		/// </summary>
		public Component AddComponent (Type type){
			Component c = (Component) Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public static GameObject Find (string name){ return Host.scene.Find(g => g.name == name); }
		public static GameObject CreatePrimitive (PrimitiveType type){
			GameObject g = new GameObject(type.ToString());
			// Only a Renderer is added here, whereas Unity also gives the primitive a mesh filter
			// and a collider.
			g.AddComponent(typeof(Renderer));
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.GetComponent(typeof(Camera)) as Camera; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		// A child follows its parent: its position is an offset in the parent's axes, its
		// rotation the parent's.
		public Transform parent;
		Vector3 posicao, angulos;
		public Vector3 position {
			get { return parent == null ? posicao : parent.position + parent.rotation * posicao; }
			// On a child this stores the offset in the parent's axes rather than a world position,
			// unlike Unity's position setter, which takes world coordinates.
			set { posicao = value; }
		}
		public Quaternion rotation {
			get { return parent == null ? new Quaternion { eulerAngles = angulos } : parent.rotation; }
			set { angulos = new Vector3(Graus(value.eulerAngles.x), Graus(value.eulerAngles.y), Graus(value.eulerAngles.z)); }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = new Quaternion { eulerAngles = value }; }
		}
		public void Translate (Vector3 v){ position = position + rotation * v; }
		public void LookAt (Vector3 alvo){
			Vector3 d = alvo - position;
			eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) / Mathf.Deg2Rad, MathF.Atan2(d.x, d.z) / Mathf.Deg2Rad, 0);
		}
		static float Graus (float a){ a = a % 360; return a < 0 ? a + 360 : a; }
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		// Mass 1: the force changes velocity over one frame.
		public void AddForce (Vector3 force){ velocity = velocity + force * Time.deltaTime; }
		public void AddRelativeForce (Vector3 force){ AddForce(transform.rotation * force); }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class Camera : Component {
		public float fieldOfView = 60;
	}

	public class Light : Component {
		public bool enabled = true;
	}

	public class Collider : Component {}

	public class Collision {
		public GameObject gameObject;
	}

	public class Material : Object {}
	public class Texture : Object {}
	public class Texture2D : Texture {}
}
