/*
 * Each test builds a fresh scene from the nine NAME=SCRIPT pairs in Escena, drives it with "tap"
 * and "wait" commands, and checks both the printed screen, one line per object found through
 * Prueba.Linea, and the scripts' static fields such as energia1.cadena, controlador1.evoluciono,
 * enemy.transformacion and enemyt.victoria. Those statics carry state between calls, so every test
 * starts through Prueba.Escena, which resets them and reseeds the random generator with 1, keeping
 * the fights repeatable.
 */
using UnityEngine;
using Xunit;

// The demon level: controlador1 against enemy, which turns into the demon (enemyt); controladorx is the evolved warrior.
public class Demonio
{
	private static Escena Escena ()
	{
		return Prueba.Escena ("warrior=controlador1", "enemy=enemy", "demon=enemyt", "warriorx=controladorx",
			"vida=vidacontroles", "vidae=vidaenemy", "ki=energia1", "on=energia", "marca=penemy");
	}

	/// <summary>
	/// Only the last screen is returned. It is "" when veces is 0 or the scene had already ended
	/// before the first tap.
	/// </summary>
	private static string Tocar (Escena escena, string boton, int veces)
	{
		string pantalla = "";
		for (int i = 0; i < veces && !escena.terminada; i++)
			pantalla = escena.Ejecutar ("tap " + boton);
		return pantalla;
	}

	// Taps botonataquee until the energy passes tope.
	private static void Cargar (Escena escena, float tope)
	{
		// The cap of 40 taps bounds the loop if the energy stops rising. It stops at the first
		// value above tope, so the energy can overshoot by one tap's gain.
		for (int i = 0; i < 40 && energia1.cadena <= tope; i++)
			escena.Ejecutar ("tap botonataquee");
	}

	[Fact]
	public void LosBotonesJueganUnGolpeBajaLaVidaDelEnemigoYSolaLaIAGanaAlGuerrero ()
	{
		// The two arrays are paired by index. Split(' ') makes each move match a whole word of the
		// warrior's line.
		string[] botones = { "botoncubrir", "botoncaminar", "botonatras", "botonbloquear", "botonpuño" };
		string[] movimientos = { "especial", "camina", "atras", "cubrir", "puño" };
		for (int i = 0; i < botones.Length; i++)
			Assert.Contains (movimientos[i], Prueba.Linea (Escena ().Ejecutar ("tap " + botones[i]), "warrior").Split (' '));
		Assert.Contains ("kamejaes(Clone)", Escena ().Ejecutar ("tap botonenergia"));

		Escena escena = Escena ();

		string pantalla = escena.Ejecutar ("tap bpatadaabajo");
		Assert.Contains ("patadaabajo", Prueba.Linea (pantalla, "warrior"));
		// vidaenemy.Start sets the enemy's life to 1000, so one kick takes 12 from it.
		Assert.Contains ("\"Vida: 988\"", Prueba.Linea (pantalla, "vidae"));
		Assert.Contains ("\"energia: ON\"", Prueba.Linea (pantalla, "on"));
		Assert.Contains ("marca=penemy (1.00, 1.21)", pantalla);
		Assert.Contains ("enemy=enemy (1.00, -0.79)", pantalla);
		// 900 seconds with no input leaves the fight to the AI.
		pantalla = escena.Ejecutar ("wait 900");
		Assert.Contains ("mareado", Prueba.Linea (pantalla, "warrior"));
		Assert.Contains ("gkameja", Prueba.Linea (pantalla, "warrior"));
		Assert.True (enemyt.victoria);
		Assert.Equal (1, Application.nivel);
	}

	[Fact]
	public void ElPoderPideMasDeMilDeEnergiaYLaGasta ()
	{
		Escena escena = Escena ();
		Cargar (escena, 400);
		// The test expects the charge to land between 600 and 1000, below what the power needs.
		Assert.InRange (energia1.cadena, 600, 1000);

		Assert.DoesNotContain ("poderk(Clone)", Tocar (escena, "botonpoder", 8));

		Cargar (escena, 1000);
		float energia = energia1.cadena;
		string pantalla = "";
		// Up to 10 taps, stopping once a poderk(Clone) shows.
		for (int i = 0; i < 10 && !pantalla.Contains ("poderk(Clone)"); i++)
			pantalla = escena.Ejecutar ("tap botonpoder");

		Assert.Contains ("kameja", Prueba.Linea (pantalla, "warrior"));
		// Exactly 1000 is spent. For example, a charge of 1040 leaves 40, printed as "Energia:
		// 40".
		Assert.Equal (energia - 1000, energia1.cadena);
		Assert.Contains ("\"Energia: " + (energia - 1000) + "\"", Prueba.Linea (pantalla, "ki"));
	}

	[Fact]
	public void PasadosLosCincoMilDeEnergiaElGuerreroEvolucionaYPeleaConElDemonio ()
	{
		Escena escena = Escena ();
		Cargar (escena, 4400);
		// This stays below 5000, so the evolution taps that follow must fail.
		Assert.InRange (energia1.cadena, 4500, 5000);

		Tocar (escena, "botonevolucion", 8);
		Assert.False (controlador1.evoluciono);
		Assert.NotNull (GameObject.Find ("warrior"));

		Cargar (escena, 5000);
		for (int i = 0; i < 10 && !controlador1.evoluciono; i++)
			escena.Ejecutar ("tap botonevolucion");
		// One more kick prints the scene after the swap: warrior is gone and warriorx stands at
		// (-0.50, -0.79).
		string pantalla = escena.Ejecutar ("tap bpatadaabajo");
		Assert.Null (GameObject.Find ("warrior"));
		Assert.Contains ("warriorx=controladorx (-0.50, -0.79)", pantalla);
		Assert.Contains ("patadaabajo", Prueba.Linea (pantalla, "warriorx"));

		for (int i = 0; i < 200 && !enemy.transformacion; i++)
			escena.Ejecutar ("tap bpatadaabajo");
		// One second of waiting lets the enemy's swap to the demon show on the screen.
		pantalla = escena.Ejecutar ("wait 1");
		Assert.Null (GameObject.Find ("enemy"));
		Assert.StartsWith ("demon=enemyt (2.00, -0.79)", Prueba.Linea (pantalla, "demon"));
		pantalla = escena.Ejecutar ("wait 900");
		Assert.Contains ("mareado", Prueba.Linea (pantalla, "warriorx"));
		Assert.Contains ("gkameja", Prueba.Linea (pantalla, "warriorx"));
		Assert.Contains ("win", Prueba.Linea (pantalla, "demon"));
		Assert.Equal (1, Application.nivel);
	}

	[Fact]
	public void SinVidaBastanteElEnemigoSeVuelveElDemonio ()
	{
		Escena escena = Escena ();

		// With no evolution, 200 kicks are enough to turn the enemy into the demon.
		string pantalla = Tocar (escena, "bpatadaabajo", 200);

		Assert.Null (GameObject.Find ("enemy"));
		Assert.Contains ("trans(Clone)", pantalla);
		Assert.StartsWith ("demon=enemyt (2.00, -0.79)", Prueba.Linea (pantalla, "demon"));
		Assert.Equal (2, Application.nivel);
	}
}
