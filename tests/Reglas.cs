using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the fights rest on, in level 2, and the troll level, which has no enemy AI.
public class Reglas
{
	private static readonly string[] nivel2 = { "warrior=controlador2", "enemy2=enemy2", "vida=vidacontroles" };

	/// <summary>
	/// After five taps, blocking keeps all 1000, while walking leaves 693: the enemy's blows took
	/// 307.
	/// </summary>
	[Theory]
	[InlineData ("botonbloquear", "Vida: 1000")]
	[InlineData ("botoncaminar", "Vida: 693")]
	public void CubrirseEvitaElGolpeDelEnemigo (string boton, string vida)
	{
		Escena escena = Prueba.Escena (nivel2);
		string pantalla = "";

		for (int i = 0; i < 5; i++)
			pantalla = escena.Ejecutar ("tap " + boton);

		Assert.Contains ("\"" + vida + "\"", Prueba.Linea (pantalla, "vida"));
	}

	// A mouse click lasts one frame: the buttons are read in any frame until one is pressed, not only in the first
	// frame after each 0.2 s pause.
	[Fact]
	public void UnClicEntreDosPausasJuegaSuMovimiento ()
	{
		Escena escena = Prueba.Escena (nivel2);
		Vector3 boton = GameObject.Find ("bpatadaabajo").transform.position;

		// 0.1 s lands inside the 0.2 s pause, so the click comes between two pauses.
		escena.Ejecutar ("wait 0.1");

		// The button's position serves as the click's coordinates.
		Assert.Contains ("patadaabajo", Prueba.Linea (escena.Ejecutar ("click " + boton.x + " " + boton.y), "warrior").Split (' '));
	}

	// The sword's effect goes with the 0.2 s pause, and the next blow shows it again.
	[Theory]
	[InlineData ("warrior=controlador2", "enemy2=enemy2")]
	[InlineData ("vampiro=controlador33", "enemy3=enemy33")]
	public void LaEspadaSeVaYVuelveConElSiguienteGolpe (string jugador, string enemigo)
	{
		Escena escena = Prueba.Escena (jugador, enemigo);
		Vector3 boton = GameObject.Find ("botoncubrir").transform.position;
		string clic = "click " + boton.x + " " + boton.y;

		Assert.Contains ("sespada(Clone)", escena.Ejecutar (clic));
		// 0.5 s outlasts the 0.2 s pause, so the sword is gone.
		Assert.DoesNotContain ("sespada(Clone)", escena.Ejecutar ("wait 0.5"));
		Assert.Contains ("sespada(Clone)", escena.Ejecutar (clic));
	}

	[Fact]
	public void ElPoderEsperaSuTiempoYVuelaHaciaElEnemigo ()
	{
		Escena escena = Prueba.Escena (nivel2);

		escena.Ejecutar ("tap botonpoder");
		// The first tap spawns nothing. The second spawns exactly one shot.
		Assert.Single (escena.Ejecutar ("tap botonpoder").Split ('\n'), linea => linea.StartsWith ("poderk(Clone)"));
		float x = GameObject.Find ("poderk(Clone)").transform.position.x;
		escena.Ejecutar ("wait 2");

		// After 2 s a second shot appears while the first still exists.
		Assert.Equal (2, escena.Ejecutar ("tap botonpoder").Split ('\n').Count (linea => linea.StartsWith ("poderk(Clone)")));
		// In those 2 s the shot moved more than 10 units to the right.
		Assert.True (GameObject.Find ("poderk(Clone)").transform.position.x > x + 10f);
	}

	[Fact]
	public void LosBotonesDelTrollJueganSusMovimientos ()
	{
		string[] botones = { "botoncubrir", "botoncaminar", "botonsaltar", "botonatras", "bpatadaabajo", "botonbloquear", "botonpuño", "botonataquee", "botonpoder" };
		string[] movimientos = { "ataque", "camina", "brinca", "atras", "patadaabajo2", "cubrir", "puñoarriba", "especial", "kameja" };

		for (int i = 0; i < botones.Length; i++) {
			// A fresh scene for each button, so no move is still playing from the one before.
			Escena escena = Prueba.Escena ("warrior=controles", "Troll");
			string pantalla = escena.Ejecutar ("tap " + botones[i]);
			Assert.Contains (movimientos[i], Prueba.Linea (pantalla, "warrior").Split (' '));
			Assert.Equal (botones[i] == "botonpoder", pantalla.Contains ("poderk(Clone)"));
		}
		Assert.True (GameObject.Find ("poderk(Clone)").rigidbody2D.velocity.x > 0);
	}
}
