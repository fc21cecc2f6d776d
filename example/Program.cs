// The start: dotnet run --project example -- NAME[=SCRIPT][@X] ..., then one command a line on standard input.
using System;

public static class Program
{
	public static int Main (string[] argumentos)
	{
		UnityEngine.Random.InitState (1);
		Escena escena;
		try {
			escena = new Escena (argumentos);
		} catch (ArgumentException e) {
			Console.Error.WriteLine (e.Message);
			return 1;
		}
		string linea;
		while (!escena.terminada && (linea = Console.ReadLine ()) != null) {
			if (linea.Trim ().Length == 0)
				continue;
			try {
				Console.Write ("> " + linea.Trim () + "\n" + escena.Ejecutar (linea));
			} catch (ArgumentException e) {
				Console.Error.WriteLine (e.Message);
			}
		}
		return 0;
	}
}
