/*
 * Each test builds a menu or character-pick scene, sends one click or tap, and then reads
 * Application.nivel, Application.salir or instanciador.jugador, which record what was asked for.
 * Prueba.Escena resets them, so -1 and false mean nothing was asked.
 */
using UnityEngine;
using Xunit;

public class Menus
{
	/// <summary>
	/// The point (100, 250) falls inside the Jugar rectangle, which covers x from 45 to 245 and y
	/// from 200 to 300. The point (300, 250) misses on x.
	/// </summary>
	[Theory]
	[InlineData ("click 100 250", 3, false)]
	[InlineData ("click 100 650", -1, true)]
	[InlineData ("click 300 250", -1, false)]
	public void InicioJugarCargaElNivel3YSalirCierra (string clic, int nivel, bool salir)
	{
		string pantalla = Prueba.Escena ("menu=inicio").Ejecutar (clic);

		Assert.Contains ("button \"Jugar \" (45, 200, 200, 100)", pantalla);
		Assert.Contains ("button \"Salir\" (45, 600, 200, 100)", pantalla);
		Assert.Equal (nivel, Application.nivel);
		Assert.Equal (salir, Application.salir);
	}

	[Theory]
	[InlineData ("menu=inicio2", "click 100 450", 0, false)]
	[InlineData ("menu=inicio2", "click 100 650", -1, true)]
	[InlineData ("menu=inicio2", "click 100 250", -1, false)]
	[InlineData ("menu=gameover", "click 100 550", -1, true)]
	public void Inicio2YGameoverLlevanAWarriorsOCierran (string menu, string clic, int nivel, bool salir)
	{
		Prueba.Escena (menu).Ejecutar (clic);

		Assert.Equal (nivel, Application.nivel);
		Assert.Equal (salir, Application.salir);
	}

	[Fact]
	public void Inicio2SinCompraLlevaElMonstruoALaTienda ()
	{
		Escena escena = Prueba.Escena ("pick=jugadorm", "menu=inicio2");

		Assert.Contains ("instanciador.jugador = 71", escena.Ejecutar ("tap jugador2"));
		// Without a purchase the choice falls back to 70 and level 20 loads.
		Assert.Contains ("instanciador.jugador = 70", escena.Ejecutar ("click 100 250"));
		Assert.Equal (20, Application.nivel);
	}

	[Theory]
	[InlineData ("jugador1", "wolf", 5)]
	[InlineData ("jugador2", "pig", 18)]
	[InlineData ("jugador3", "dark", 19)]
	public void Inicio2ConCompraLlevaAlNivelDelMonstruo (string monstruo, string compra, int nivel)
	{
		Escena escena = Prueba.Escena ("pick=jugadorm", "menu=inicio2");
		// This comes after Prueba.Escena, which resets the bought list to empty.
		AndroidPurchases.Purchase (compra);

		escena.Ejecutar ("tap " + monstruo);
		escena.Ejecutar ("click 100 250");

		Assert.Equal (nivel, Application.nivel);
	}

	/// <summary>
	/// The final tap on pick itself leaves the last choice unchanged: 1 stays 1, 72 stays 72.
	/// </summary>
	[Theory]
	[InlineData ("pick=jugador", new[] { "jugador3", "jugador4", "jugador1", "pick" }, new[] { 2, 3, 1, 1 })]
	[InlineData ("pick=jugadorm", new[] { "jugador1", "jugador2", "jugador3", "pick" }, new[] { 70, 71, 72, 72 })]
	public void UnToqueEnUnPersonajeLoElige (string pick, string[] toques, int[] jugadores)
	{
		Escena escena = Prueba.Escena (pick);

		for (int i = 0; i < toques.Length; i++) {
			escena.Ejecutar ("tap " + toques[i]);
			Assert.Equal (jugadores[i], instanciador.jugador);
		}
	}
}
