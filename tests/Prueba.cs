using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

// Unity keeps static fields from one scene to the next: tests run one at a time, each from the statics' first values.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Prueba
{
	/// <summary>
	/// Taken once: every settable static in the game and stub assemblies. Consts and readonly
	/// fields are left out.
	/// </summary>
	private static readonly Dictionary<FieldInfo, object> primeros = typeof(vidaenemy).Assembly.GetTypes ()
		.Concat (typeof(AndroidPurchases).Assembly.GetTypes ())
		.SelectMany (tipo => tipo.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (campo => !campo.IsLiteral && !campo.IsInitOnly)
		.ToDictionary (campo => campo, campo => campo.GetValue (null));

	public static Escena Escena (params string[] argumentos)
	{
		foreach (KeyValuePair<FieldInfo, object> campo in primeros)
			campo.Key.SetValue (null, campo.Value);
		// A fixed seed makes the AI repeat its choices, so the exact numbers asserted hold.
		UnityEngine.Random.InitState (1);
		return new Escena (argumentos);
	}

	// The line that the example printed for an object.
	public static string Linea (string pantalla, string nombre)
	{
		return pantalla.Split ('\n').First (linea => linea.StartsWith (nombre + "="));
	}
}
