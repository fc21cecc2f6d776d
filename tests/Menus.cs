using UnityEngine;
using Xunit;

public class Menus
{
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
}
