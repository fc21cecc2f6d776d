// The engine's part for the example: builds a scene from the arguments, runs its frames as Unity does and feeds the
// player's taps and clicks, then prints what the screen showed (../shared/DESIGN.md, "The example").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene from name, script and position arguments, attaching scripts by reflection and
/// filling their public GameObject fields, then drives it one command at a time. Each command sets
/// the input statics, runs Cuadro once per frame and ends with Pantalla, which reports and resets
/// what was seen. Across frames, iniciados makes Start run once per script, animaciones gathers
/// Animator flags that were true until the next report, and estaticos holds the static-field
/// snapshot that changes are measured against. Construction must come first, since it clears the
/// shared scene and GUI lists.
/// </summary>
public class Escena
{
	/// <summary>
	/// A tap lasts 15 frames: Began on the first, Stationary on frames 2 to 14, Ended on the 15th,
	/// which is 0.25 s at the default 1/60 s frame.
	/// </summary>
	private const int cuadrosToque = 15;
	/// <summary>
	/// Lets Llamar find Start, Update and OnGUI whether they are declared public or private.
	/// </summary>
	private const BindingFlags metodos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	private readonly HashSet<MonoBehaviour> iniciados = new HashSet<MonoBehaviour> ();
	/// <summary>
	/// Sorted so the reported flag names come out in a fixed order.
	/// </summary>
	private readonly Dictionary<GameObject, SortedSet<string>> animaciones = new Dictionary<GameObject, SortedSet<string>> ();
	private Dictionary<string, string> estaticos;
	/// <summary>
	/// Column of the next object made for a field: the first goes to (0, -5), the second to (2,
	/// -5), and so on.
	/// </summary>
	private int fila;
	/// <summary>
	/// Read by Program's input loop as well as the frame loops here.
	/// </summary>
	public bool terminada;

	// Each argument NAME[=SCRIPT][@X] makes NAME at (X, 0); the scripts' public GameObject fields get the object of
	// the field's name, made in a row of their own the first time one is needed.
	public Escena (params string[] argumentos)
	{
		// The scene, buttons and level are static, so a second Escena would otherwise inherit the
		// first one's objects.
		GameObject.escena.Clear ();
		GUI.botones.Clear ();
		Application.nivel = -1;
		Application.salir = false;
		List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		foreach (string argumento in argumentos) {
			string[] partes = argumento.Split ('@');
			string[] nombre = partes[0].Split ('=');
			float x = partes.Length > 1 ? Numero (partes[1]) : 0f;
			GameObject objeto = Crear (nombre[0], new Vector3 (x, 0f, 0f));
			if (nombre.Length > 1) {
				Type tipo = typeof(vidaenemy).Assembly.GetType (nombre[1]);
				if (tipo == null || !tipo.IsSubclassOf (typeof(MonoBehaviour)))
					throw new ArgumentException ("no script named " + nombre[1]);
				scripts.Add ((MonoBehaviour)objeto.AddComponent (tipo));
			}
		}
		// Fields are filled only after every argument object exists, so a field can name an object
		// listed later; Find returns the first object of that name.
		foreach (MonoBehaviour script in scripts) {
			foreach (FieldInfo campo in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (campo => campo.FieldType == typeof(GameObject))) {
				GameObject objeto = GameObject.Find (campo.Name) ?? Crear (campo.Name, new Vector3 (2f * fila++, -5f, 0f));
				campo.SetValue (script, objeto);
			}
		}
		// Taken after setup, so the first report lists only changes made by the frames.
		estaticos = Estaticos ();
	}

	private static GameObject Crear (string nombre, Vector3 posicion)
	{
		GameObject objeto = new GameObject (nombre);
		objeto.AddComponent<Animator> ();
		objeto.AddComponent<BoxCollider2D> ();
		objeto.AddComponent<Rigidbody2D> ();
		objeto.AddComponent<Text> ();
		objeto.transform.position = posicion;
		return objeto;
	}

	// One command: "tap NAME", "click X Y" or "wait SECONDS"; returns what the screen showed.
	public string Ejecutar (string comando)
	{
		string[] palabras = comando.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (palabras.Length == 2 && palabras[0] == "tap") {
			GameObject boton = GameObject.Find (palabras[1]);
			if (boton == null)
				throw new ArgumentException ("nothing named " + palabras[1]);
			Input.mousePosition = boton.transform.position;
			// Stops early once a level or quit is asked for; the touch is then left without its
			// Ended frame.
			for (int i = 0; i < cuadrosToque && !terminada; i++) {
				TouchPhase fase = i == 0 ? TouchPhase.Began : i < cuadrosToque - 1 ? TouchPhase.Stationary : TouchPhase.Ended;
				Input.touches = new Touch[] { new Touch { phase = fase } };
				Cuadro ();
			}
			// Clears the touch so later frames, such as those of a wait, see none.
			Input.touches = new Touch[0];
		} else if (palabras.Length == 3 && palabras[0] == "click") {
			Vector2 punto = new Vector2 (Numero (palabras[1]), Numero (palabras[2]));
			Input.mousePosition = new Vector3 (punto.x, punto.y, 0f);
			Input.clic = true;
			GUI.clic = punto;
			Cuadro ();
			// The click lasts exactly one frame.
			Input.clic = false;
			GUI.clic = null;
		} else if (palabras.Length == 2 && palabras[0] == "wait") {
			// "wait 1" runs round(1 / (1/60)) = 60 frames; "wait 0.005" rounds to 0 frames and
			// only reports the screen.
			int cuadros = (int)Math.Round (Numero (palabras[1]) / Time.deltaTime);
			for (int i = 0; i < cuadros && !terminada; i++)
				Cuadro ();
		} else {
			throw new ArgumentException ("commands: tap NAME, click X Y, wait SECONDS");
		}
		return Pantalla ();
	}

	private static float Numero (string texto)
	{
		float numero;
		// Invariant culture, so "1.5" parses on any machine and "1,5" is refused.
		if (!float.TryParse (texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero))
			throw new ArgumentException ("not a number: " + texto);
		return numero;
	}

	// Start once before a script's first Update; Update for each live script in creation order; OnGUI; bodies move;
	// destroyed objects go.
	private void Cuadro ()
	{
		// Objects made during this frame are not in the snapshot, so they get Start, Update and
		// movement only from the next frame.
		List<GameObject> vivos = GameObject.escena.ToList ();
		List<MonoBehaviour> scripts = vivos.SelectMany (objeto => objeto.GetComponents<MonoBehaviour> ()).ToList ();
		foreach (MonoBehaviour script in scripts) {
			if (iniciados.Add (script))
				Llamar (script, "Start");
		}
		foreach (MonoBehaviour script in scripts)
			Llamar (script, "Update");
		// Cleared just before OnGUI, so the list holds only the buttons drawn in this frame.
		GUI.botones.Clear ();
		foreach (MonoBehaviour script in scripts)
			Llamar (script, "OnGUI");
		foreach (GameObject objeto in vivos) {
			Rigidbody2D cuerpo = objeto.rigidbody2D;
			if (cuerpo == null)
				continue;
			Vector3 posicion = objeto.transform.position;
			// A velocity of (3, 0) moves the object 3/60 = 0.05 along x per frame.
			objeto.transform.position = new Vector3 (posicion.x + cuerpo.velocity.x * Time.deltaTime, posicion.y + cuerpo.velocity.y * Time.deltaTime, posicion.z);
		}
		// Removed after movement, so a destroyed object still runs and moves in the frame it was
		// destroyed.
		GameObject.escena.RemoveAll (objeto => objeto.destruido);
		foreach (GameObject objeto in GameObject.escena) {
			Animator animador = objeto.GetComponent<Animator> ();
			if (animador == null || animador.parametros.Count == 0)
				continue;
			if (!animaciones.ContainsKey (objeto))
				animaciones[objeto] = new SortedSet<string> ();
			// A flag set true in any frame is kept even if it is false again by the report.
			animaciones[objeto].UnionWith (animador.parametros.Where (par => par.Value).Select (par => par.Key));
		}
		terminada = Application.nivel >= 0 || Application.salir;
	}

	private static void Llamar (MonoBehaviour script, string nombre)
	{
		MethodInfo metodo = script.GetType ().GetMethod (nombre, metodos, null, Type.EmptyTypes, null);
		if (metodo != null) {
			try {
				metodo.Invoke (script, null);
			} catch (TargetInvocationException e) {
				// Rethrows the script's own exception with its stack trace instead of the
				// reflection wrapper, so an ArgumentException reaches Program's handler.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}

	// Each object with a script and each clone, the buttons drawn in the last frame, the public static fields that
	// changed, and the level asked for.
	private string Pantalla ()
	{
		StringBuilder pantalla = new StringBuilder ();
		foreach (GameObject objeto in GameObject.escena) {
			MonoBehaviour[] scripts = objeto.GetComponents<MonoBehaviour> ();
			// Objects with no script are shown only if they are clones.
			if (scripts.Length == 0 && !objeto.name.EndsWith ("(Clone)"))
				continue;
			pantalla.Append (objeto.name);
			foreach (MonoBehaviour script in scripts)
				pantalla.Append ("=" + script.GetType ().Name);
			// For example "a=S (3.50, 0.00)".
			pantalla.AppendFormat (CultureInfo.InvariantCulture, " ({0:0.00}, {1:0.00})", objeto.transform.position.x, objeto.transform.position.y);
			SortedSet<string> vistas;
			if (animaciones.TryGetValue (objeto, out vistas) && vistas.Count > 0)
				pantalla.Append (" " + string.Join (" ", vistas));
			Text texto = objeto.GetComponent<Text> ();
			if (texto != null && !string.IsNullOrEmpty (texto.text))
				pantalla.Append (" \"" + texto.text + "\"");
			pantalla.AppendLine ();
		}
		// Emptied so the next report shows only the flags raised during its own command.
		animaciones.Clear ();
		foreach (KeyValuePair<Rect, string> boton in GUI.botones)
			pantalla.AppendLine (string.Format (CultureInfo.InvariantCulture, "button \"{0}\" ({1}, {2}, {3}, {4})", boton.Value, boton.Key.x, boton.Key.y, boton.Key.width, boton.Key.height));
		Dictionary<string, string> ahora = Estaticos ();
		// Both snapshots come from the same types and fields, so every key looked up is present.
		foreach (KeyValuePair<string, string> campo in ahora.Where (campo => estaticos[campo.Key] != campo.Value))
			pantalla.AppendLine (campo.Key + " = " + campo.Value);
		estaticos = ahora;
		if (Application.nivel >= 0)
			pantalla.AppendLine ("level " + Application.nivel);
		if (Application.salir)
			pantalla.AppendLine ("quit");
		return pantalla.ToString ();
	}

	private static Dictionary<string, string> Estaticos ()
	{
		Dictionary<string, string> valores = new Dictionary<string, string> ();
		foreach (Type tipo in typeof(vidaenemy).Assembly.GetTypes ().Where (tipo => tipo.IsSubclassOf (typeof(MonoBehaviour)))) {
			foreach (FieldInfo campo in tipo.GetFields (BindingFlags.Public | BindingFlags.Static)) {
				object valor = campo.GetValue (null);
				GameObject objeto = valor as GameObject;
				// Field values that are GameObjects are shown by name, so a reassignment to
				// another object shows as a change.
				valores[tipo.Name + "." + campo.Name] = objeto != null ? objeto.name : Convert.ToString (valor, CultureInfo.InvariantCulture);
			}
		}
		return valores;
	}
}
