/*
 * Draws a menu with three buttons. "Jugar" maps instanciador.jugador values 70, 71 and 72 to a
 * purchase check and a scene; when the item was not bought it sets 70 and loads scene 20. Any
 * other value does nothing. "Warriors" loads scene 0 and "Salir" quits.
 */
using UnityEngine;

public class inicio2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.contentColor = Color.yellow;
		// The second assignment replaces the first, so buttons draw in cyan.
		GUI.contentColor= Color.cyan;
		
		if (GUI.Button(new Rect(45, 200, 200, 100), "Jugar "))
		{
			// The three checks are independent, but each one leaves by loading a scene.
			if(instanciador.jugador==70)
			{
				AndroidPurchases.Load();
				
				if ( AndroidPurchases.HasPurchased("wolf")) 
				{					
					
					
					
					
					Application.LoadLevel(5);
					
				}
				else
				{
					instanciador.jugador=70;
					Application.LoadLevel(20);
				}
				
			}
			
			if(instanciador.jugador==71)
			{
				AndroidPurchases.Load();
				
				if ( AndroidPurchases.HasPurchased("pig")) 
				{					
					
					
					
					
					Application.LoadLevel(18);
					
				}
				else
				{
					instanciador.jugador=70;
					Application.LoadLevel(20);
				}
				
			}
			
			
			
			if(instanciador.jugador==72)
			{
				AndroidPurchases.Load();
				
				if ( AndroidPurchases.HasPurchased("dark")) 
				{					
					
					
					
					
					Application.LoadLevel(19);
					
				}
				else
				{
					instanciador.jugador=70;
					Application.LoadLevel(20);
				}
				
			}
			
		}
		
		if (GUI.Button(new Rect(45, 400, 200, 100), "Warriors"))
		{
			
			Application.LoadLevel(0);
			
		}
		
		if (GUI.Button(new Rect(45, 600, 200, 100), "Salir"))
		{
			
			Application.Quit();
			
		}
	}








}
