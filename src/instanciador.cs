using UnityEngine;

public class instanciador : MonoBehaviour {

	/// <summary>
	/// Static, so the chosen character code survives scene loads: 1–3 from jugador, 70–72 from
	/// jugadorm.
	/// </summary>
	public static int jugador=1;
	public static int nivel=1;
	public GameObject jugador1;
	public GameObject jugador2;
	
	public static GameObject personaje;
	// Use this for initialization
	void Start () {
		


	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

}
