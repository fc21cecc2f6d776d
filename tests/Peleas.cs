/*
 * One theory plays every level row in Niveles. Each row gives two NAME=SCRIPT objects, player
 * first, and Argumentos adds the two life labels. The theory tries each mapped button in its own
 * fresh scene. It then leaves one scene alone until the AI wins and kicks another until the fight
 * ends, reading lives from the printed label lines and levels from Application.nivel.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Peleas
{
	// The player, its enemy, the enemy's life at the start, the player's level when beaten, the enemy's level.
	public static IEnumerable<object[]> Niveles = new List<object[]> {
		new object[] { "warrior=controlador2 enemy2=enemy2", 1200, 2, 7 },
		new object[] { "warrior=controlador3 enemy3=enemy3", 1500, 2, 14 },
		new object[] { "warrior=controlador50 enemy4=enemy50", 1800, 2, 3 },
		new object[] { "vampiro=controlador31 enemy=enemy31", 1000, 1, 12 },
		new object[] { "vampiro=controlador32 enemy2=enemy32", 1200, 2, 13 },
		new object[] { "vampiro=controlador33 enemy3=enemy33", 1500, 2, 16 },
		new object[] { "vampiro=controlador52 enemy4=enemy52", 1800, 2, 3 },
		new object[] { "enemy75=controlador75 vampiro=enemy75", 1500, 2, 3 },
		new object[] { "guerrero1=controlador4 enemy6=enemy4", 2500, 4, 2 },
		new object[] { "guerrero2=controlador5 enemy1=enemy5", 1000, 4, 8 },
		new object[] { "guerrero2=controlador7 robot2=enemy7", 2000, 4, 3 },
		new object[] { "enemy3=controlador9 guerrero2=enemy9", 1500, 4, 12 },
		new object[] { "golem=controlador6 enemy3=enemy6", 1000, 2, 8 },
		new object[] { "golem=controlador22 enemy2=enemy22", 1200, 2, 9 },
		new object[] { "golem=controlador23 enemy=enemy23", 1500, 2, 15 },
		new object[] { "golem=controlador51 enemy4=enemy51", 1800, 2, 3 },
		new object[] { "enemy3=controlador8 enemy12=enemy8", 1000, 4, 11 },
		new object[] { "enemy3=controlador10 enemy10=enemy10", 2000, 4, 3 },
		new object[] { "enemy2=controlador70 warrior=enemy70", 1500, 2, 21 },
		new object[] { "enemy71=controlador71 vampiro=enemy71", 1500, 2, 22 },
		new object[] { "enemy=controlador72 golem=enemy72", 1500, 2, 24 },
		new object[] { "enemy70=controlador73 golem=enemy73", 1500, 2, 3 },
		new object[] { "enemy72=controlador74 warrior71=enemy74", 1500, 2, 3 },
	};

	/// <summary>
	/// Each button is mapped to the word expected in the player's line after one tap. Only
	/// botonpoder must also spawn poderk(Clone).
	/// </summary>
	private static readonly Dictionary<string, string> movimientos = new Dictionary<string, string> {
		{ "botoncubrir", "patada" }, { "botoncaminar", "camina" }, { "botonsaltar", "brincar" }, { "botonatras", "atras" },
		{ "bpatadaabajo", "patadaabajo" }, { "botonbloquear", "cubrir" }, { "botonpuño", "puño" },
		{ "botonataquee", "especial" }, { "botonpoder", "kameja" },
	};

	private static string[] Argumentos (string peleadores)
	{
		// For example, "warrior=controlador2 enemy2=enemy2" gives four arguments, the last two
		// being vida=vidacontroles and vidae=vidaenemy.
		return (peleadores + " vida=vidacontroles vidae=vidaenemy").Split (' ');
	}

	private static string Nombre (string peleadores, int cual)
	{
		// For example, cual 1 of "warrior=controlador2 enemy2=enemy2" gives "enemy2".
		return peleadores.Split (' ')[cual].Split ('=')[0];
	}

	private static int Vida (string pantalla, string etiqueta)
	{
		string linea = Prueba.Linea (pantalla, etiqueta);
		// This takes the text after "Vida: " and strips the closing quote and any carriage return,
		// so a line ending in "Vida: 988" followed by a quote yields 988. Negative lives parse
		// too.
		return int.Parse (linea.Substring (linea.IndexOf ("Vida: ") + 6).TrimEnd ('"', '\r'));
	}

	// Each button plays its move; a hit next to the enemy lowers its life label; left alone, the AI beats the player,
	// and the controller's level loads 5 s later; kept hitting, the enemy falls and its own level loads.
	[Theory]
	[MemberData (nameof (Niveles))]
	public void CadaNivelSeJuegaConSusBotonesHastaElFinal (string peleadores, int vidaEnemigo, int nivelPerdido, int nivelGanado)
	{
		string jugador = Nombre (peleadores, 0);
		string enemigo = Nombre (peleadores, 1);
		foreach (KeyValuePair<string, string> movimiento in movimientos) {
			Escena escena = Prueba.Escena (Argumentos (peleadores));
			// The lookup runs after the scene is built, since Find searches the live objects.
			// Buttons that a level lacks are skipped.
			if (GameObject.Find (movimiento.Key) == null)
				continue;
			string pantalla = escena.Ejecutar ("tap " + movimiento.Key);

			Assert.Contains (movimiento.Value, Prueba.Linea (pantalla, jugador).Split (' '));
			Assert.Equal (movimiento.Key == "botonpoder", pantalla.Contains ("poderk(Clone)"));
		}

		Escena sola = Prueba.Escena (Argumentos (peleadores));
		// A single kick must bring the enemy below its starting life.
		Assert.InRange (Vida (sola.Ejecutar ("tap bpatadaabajo"), "vidae"), 0, vidaEnemigo - 1);
		string final = "";
		// The loop waits one second at a time, for up to 900, and stops once the player's life is
		// no longer positive.
		for (int segundo = 0; segundo < 900 && vidacontroles.cadena > 0; segundo++)
			final = sola.Ejecutar ("wait 1");
		Assert.InRange (Vida (final, "vida"), int.MinValue, 0);
		// Four seconds on, no level is asked for yet. The further 1.1 seconds passes the 5 s
		// delay.
		final = sola.Ejecutar ("wait 4");
		Assert.Contains ("mareado", Prueba.Linea (final, jugador));
		Assert.Contains ("win", Prueba.Linea (final, enemigo));
		Assert.Equal (-1, Application.nivel);
		sola.Ejecutar ("wait 1.1");
		Assert.Equal (nivelPerdido, Application.nivel);

		Escena golpeando = Prueba.Escena (Argumentos (peleadores));
		// Up to 2000 kicks, stopping when the scene ends.
		for (int toque = 0; toque < 2000 && !golpeando.terminada; toque++)
			final = golpeando.Ejecutar ("tap bpatadaabajo");
		Assert.Contains ("mareado", Prueba.Linea (final, enemigo));
		Assert.Contains ("win", Prueba.Linea (final, jugador));
		Assert.True (vidacontroles.cadena > 0);
		Assert.Equal (nivelGanado, Application.nivel);
	}
}
