// Stand-in for the Unity engine: the host's frame. One line of input is one frame; the levels
// are built by the builder registered here. Not Unity's API: controls for exemplo/ and tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class Host {
		// Level names in build order, and what builds a level by name.
		public static string[] levels;
		public static Action<string> builder;
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<string> screen = new List<string>();
		internal static Vector3? click;
		internal static string typed;

		// Loads the first level, plays a frame a line until input ends or Quit, then prints.
		public static void Run (TextReader input, string level){
			scene.Clear();
			Input.held.Clear();
			Application.quit = false;
			Application.LoadLevel(level);
			Load();
			string linha;
			while (!Application.quit && (linha = input.ReadLine()) != null)
				Frame(linha);
			Print();
		}

		public static void Frame (string linha){
			Input.before = Input.held;
			Input.held = new HashSet<string>();
			Input.axes.Clear();
			click = null;
			typed = null;
			List<string[]> contatos = new List<string[]>();
			foreach (string t in linha.Split(' ', StringSplitOptions.RemoveEmptyEntries)){
				string[] p = t.Split(':', '=', ',');
				if (t.Contains('='))
					Input.axes[p[0]] = float.Parse(p[1], CultureInfo.InvariantCulture);
				else if (p[0] == "clique")
					click = new Vector3(float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture), 0);
				else if (p[0] == "texto")
					typed = t.Substring(6);
				else if (p.Length == 3)
					contatos.Add(p);
				else
					Input.held.Add(t);
			}
			foreach (string[] c in contatos){
				GameObject a = GameObject.Find(c[1]), b = GameObject.Find(c[2]);
				Send(a, c[0], b);
				Send(b, c[0], a);
			}
			foreach (MonoBehaviour m in Scripts())
				if (!m.started){
					m.started = true;
					Call(m, "Start", null);
				}
			foreach (MonoBehaviour m in Scripts())
				Call(m, "Update", null);
			foreach (GameObject g in scene.ToArray())
				if (g.rigidbody)
					g.transform.position = g.transform.position + g.rigidbody.velocity * Time.deltaTime;
			screen.Clear();
			foreach (MonoBehaviour m in Scripts())
				Call(m, "OnGUI", null);
			scene.RemoveAll(g => g.destroyed);
			Load();
		}

		static void Load (){
			if (Application.pending < 0)
				return;
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
			scene.RemoveAll(g => !g.keep);
			builder(levels[Application.loadedLevel]);
		}

		static List<MonoBehaviour> Scripts (){
			List<MonoBehaviour> lista = new List<MonoBehaviour>();
			foreach (GameObject g in scene.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour)
						lista.Add((MonoBehaviour) c);
			return lista;
		}

		// Each script of g that has the message gets it with the other object.
		static void Send (GameObject g, string mensagem, GameObject outro){
			if (g == null || outro == null)
				return;
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour)
					Call(c, mensagem, outro);
		}

		// Calls the method by name, as Unity does; an exception is logged and the frame goes on.
		static void Call (Component c, string metodo, GameObject outro){
			MethodInfo m = c.GetType().GetMethod(metodo);
			if (m == null)
				return;
			object[] args = null;
			if (outro != null)
				args = new object[] { m.GetParameters()[0].ParameterType == typeof(Collision) ? new Collision { gameObject = outro } : new Collider { gameObject = outro } };
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e){
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		// The last frame's screen, the render settings and every scene object, as an inspector would.
		public static void Print (){
			foreach (string s in screen)
				Console.WriteLine("GUI " + s);
			Console.WriteLine("RenderSettings" + Fields(typeof(RenderSettings), null, BindingFlags.Public | BindingFlags.Static));
			foreach (GameObject g in scene){
				Console.WriteLine(g.name + " position " + g.transform.position + " rotation " + g.transform.rotation);
				foreach (Component c in g.components)
					if (!(c is Transform))
						Console.WriteLine("  " + c.GetType().Name + Fields(c.GetType(), c, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
			}
		}

		static string Fields (Type t, object o, BindingFlags flags){
			string s = "";
			foreach (FieldInfo f in t.GetFields(flags))
				s = s + " " + f.Name + "=" + Show(f.GetValue(o));
			return s;
		}

		internal static string Show (object v){
			if (v is float)
				return (MathF.Round((float) v, 2) + 0f).ToString(CultureInfo.InvariantCulture);
			if (v is Object)
				return ((Object) v).name;
			if (v is Array)
				return v.GetType().GetElementType().Name + "[" + ((Array) v).Length + "]";
			return v == null ? "null" : v.ToString();
		}
	}
}
