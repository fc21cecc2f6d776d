// Stand-in for Unity's UnityEngine (the Unity 4 API), not the engine: only the members that the scripts under src/
// call, each doing what ../shared/DESIGN.md says, and what the example needs to drive them (the live objects, the
// input of a frame, the buttons drawn, the level asked for). The frame loop itself is the example's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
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

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Only carried from transform.rotation into Instantiate.
	public struct Quaternion
	{
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow { get { return new Color (1f, 0.92f, 0.016f, 1f); } }
		public static Color cyan { get { return new Color (0f, 1f, 1f, 1f); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class Object
	{
		public string name;

		// A clone named NAME(Clone), with fresh components of the same kinds, at position.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject origen = (GameObject)original;
			GameObject copia = new GameObject (origen.name + "(Clone)");
			foreach (Component componente in origen.GetComponents<Component> ()) {
				if (!(componente is Transform))
					copia.AddComponent (componente.GetType ());
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}

		// Gone at the end of the frame.
		public static void Destroy (Object obj)
		{
			GameObject objeto = obj as GameObject;
			if (objeto != null)
				objeto.destruido = true;
		}
	}

	public class GameObject : Object
	{
		// The live objects, in creation order.
		public static List<GameObject> escena = new List<GameObject> ();
		public bool destruido;
		private readonly List<Component> componentes = new List<Component> ();
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			escena.Add (this);
		}

		public Component AddComponent (Type componentType)
		{
			Component componente = (Component)Activator.CreateInstance (componentType);
			componente.gameObject = this;
			componentes.Add (componente);
			return componente;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public T GetComponent<T> ()
		{
			foreach (Component componente in componentes) {
				if (componente is T)
					return (T)(object)componente;
			}
			return default(T);
		}

		public T[] GetComponents<T> ()
		{
			return componentes.OfType<T> ().ToArray ();
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public static GameObject Find (string name)
		{
			return escena.FirstOrDefault (objeto => objeto.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, bool> parametros = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			parametros[name] = value;
		}

		public bool GetBool (string name)
		{
			bool valor;
			return parametros.TryGetValue (name, out valor) && valor;
		}
	}

	public class BoxCollider2D : Component
	{
		public Vector2 size = new Vector2 (1f, 1f);

		// The point lies in the box, centred on the object.
		public bool OverlapPoint (Vector2 point)
		{
			Vector3 centro = transform.position;
			return Math.Abs (point.x - centro.x) <= size.x / 2f && Math.Abs (point.y - centro.y) <= size.y / 2f;
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		// 1 kg, one 0.02 s physics step.
		public void AddForce (Vector2 force)
		{
			velocity = new Vector2 (velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
		}
	}

	public class Camera : Component
	{
		public static Camera main = new Camera ();

		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60f;
	}

	public static class Random
	{
		private static System.Random generador = new System.Random ();

		public static float value { get { return (float)generador.NextDouble (); } }

		public static void InitState (int seed)
		{
			generador = new System.Random (seed);
		}
	}

	public static class Application
	{
		// The level asked for, -1 while none is.
		public static int nivel = -1;
		public static bool salir;

		public static void LoadLevel (int index)
		{
			nivel = index;
		}

		public static void Quit ()
		{
			salir = true;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		// The left button went down in this frame.
		public static bool clic;

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && clic;
		}
	}

	public static class GUI
	{
		public static Color contentColor;
		// The buttons drawn in this frame, and the point clicked in it, if any.
		public static List<KeyValuePair<Rect, string>> botones = new List<KeyValuePair<Rect, string>> ();
		public static Vector2? clic;

		public static bool Button (Rect position, string text)
		{
			botones.Add (new KeyValuePair<Rect, string> (position, text));
			return clic.HasValue && position.Contains (clic.Value);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
