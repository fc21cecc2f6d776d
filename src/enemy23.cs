/*
 * Runs a computer-controlled fighter, resting at height -1.6, that reads the opponent's x from the
 * object named "golem" and picks actions at random from the gap dx between them. Static flags on
 * controlador23 are the link to the opponent: its kameja, especial, golpe and patadaabajo flags
 * arrive here as attacks, while golpesimple, caido and victoria are raised in return. Timers of
 * 0.2, 0.5 and 1 second clear animator bools, remove hit effects and re-arm decisions, so every
 * state is brief. It starts with 1500 hit points mirrored into vidaenemy.cadena, and five seconds
 * after they run out scene 15 loads.
 */
using UnityEngine;

public class enemy23 : MonoBehaviour {
	public GameObject golpe;

	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	
	Animator animacion;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	/// <summary>
	/// Written each frame before the x &gt; 6 clamp, so readers elsewhere can briefly see a value
	/// past the edge.
	/// </summary>
	public static float x = 0;
	public static float y;
	private float xg;
	private float dx;
	
	private float Tiempo ;
	private float Tiempo1 ;
	private float Tiempo3 ;
	private bool golpedestruido = true;
	private bool golpeefecto = false;
	/// <summary>
	/// Raised by other code; the next Update clears it and deducts 20 hit points.
	/// </summary>
	public static bool golpeadopoder;
	
	private float accion;
	/// <summary>
	/// True at start, so firing waits until the one-second timer first clears it.
	/// </summary>
	private bool kameja = true;
	
	public static bool salto = false;
	public static bool cubrio = false;
	
	private float accion2;
	private float accion3;
	private float accion4;
	private float Tiempo2 ;
	public static bool ataque = false;
	
	/// <summary>
	/// Start sets 1500 before any Update uses it.
	/// </summary>
	private int vida = 10000;
	
	/// <summary>
	/// Allows a single close-range decision per one-second cycle.
	/// </summary>
	private bool terminado = true;
	
	private bool adelante = false;
	private bool limite = false;
	
	public static bool patadaabajo = false;
	
	public static bool victoria = false;
	
	private bool vaatras = false;
	private float tiempoatras = 0;
	
	private bool concaido = false;
	private float tiempocaido = 0;
	private float trespecial = 0;
	
	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator>();
		positionenemy = GameObject.Find("golem");
		vida = 1500;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		// Height and depth are forced every frame, so only x carries movement.
		transform.position = new Vector3 (transform.position.x, -1.6f, 0);
		if (vida >0) 
		{
			if(!victoria)
			{
			// x and xg here still hold last frame's values, as both are updated further down;
			// within 2 units right of the opponent the walk stops and limite holds.
			if(x< xg + 2)
				{
					limite = true;
					animacion.SetBool("camina",false);
				}
				else
				{
					limite = false;
				}
				if(x<xg+1)
				{
					// Within one unit the fighter jumps one unit right per frame regardless of
					// frame time.
					transform.position = new Vector3(transform.position.x + 1, transform.position.y, 0);
					limite = true;
				}
				//Kameja de peril
				if(controlador23.kameja)
				{
					// Rolls each frame while controlador23.kameja stays up: under 0.3 blocks, 0.4
					// to 0.8 jumps with cubrio set, 0.8 to 0.9 returns fire when re-armed; other
					// values leave the flag for the next frame.
					accion = Random.value;
					if(accion < 0.3f)
					{
						animacion.SetBool("cubrir",true);
						cubrio = true;
						controlador23.kameja = false;
					}
					if(accion >= 0.4f && accion < 0.8f)
					{
						animacion.SetBool("brincar",true);
						cubrio = true;
						controlador23.kameja = false;
					}
					if(accion >= 0.8f && accion < 0.9f && !kameja)
					{
						animacion.SetBool("kameja",true);
						kameja = true;
						// Projectile appears 1 left and 2 up and gets a force of 500 along
						// negative x.
						podert1 = (GameObject)Instantiate(podert, new Vector3(transform.position.x-1f, transform.position.y+2.0f,0), podertbase.transform.rotation);	
						kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
						controlador23.kameja = false;
					}		
				}
				//Termina Kameja de perfil
				if(concaido)
				{
					// 0.8 seconds after a special begins, controlador23.caido is raised once.
					tiempocaido += 1* Time.deltaTime;
			 		if(tiempocaido>.8)
					{
						controlador23.caido = true;
						concaido = false;
						tiempocaido = 0;
					}
				}
				if(golpeadopoder)
				{
					golpeadopoder = false;
					animacion.SetBool("golpeado",true);
					vida = vida -20;
					vidaenemy.cadena = vida;
				}
				//contador del enemigo al estar atras
				tiempoatras += 1* Time.deltaTime;
				// vaatras holds off both range branches for one second after a retreat starts.
				if(tiempoatras>1)
				{vaatras = false;}
				//temporizador del golpe
				Tiempo1 += 1* Time.deltaTime;
				// A hit effect is removed at the next tick of this free-running 0.5 s clock, so it
				// lasts 0 to 0.5 s; golpeefecto blocks a second one until then.
				if(Tiempo1 > .5f)
				{
					if(!golpedestruido)
					{
						Destroy(golper);
						golpedestruido = true;
						golpeefecto = false;
					}
					Tiempo1 = 0;
				}
				// temporizador de ataque
				Tiempo2 += 1* Time.deltaTime;
				// Every 0.2 s the action bools, cubrio and ataque reset, so blocks protect only
				// within that window.
				if(Tiempo2 >= .2f && Tiempo2 <2)
				{
					animacion.SetBool("patada",false);
					animacion.SetBool("noqueado",false);
					animacion.SetBool("golpeado",false);
					animacion.SetBool("brincar",false);
					animacion.SetBool("cubrir",false);
					animacion.SetBool("kameja",false);
					animacion.SetBool("especial",false);
					animacion.SetBool("patada",false);
					animacion.SetBool("puño",false);
					animacion.SetBool("patadaabajo",false);
					animacion.SetBool("atras",false);
					
					cubrio = false;
					ataque = false;
					Tiempo2 = 0;
				}
				//temporizador de espera
				Tiempo += 1* Time.deltaTime;
				// Each second re-arms the close-range roll and the projectile and clears adelante.
				if(Tiempo >= 1)
				{
					terminado = true;
					Tiempo = 0;
					kameja = false;
					salto = false;
					adelante = false;
				}
				
				// Stored before the clamp, so x may exceed 6 this frame.
				x = transform.position.x;
				y = transform.position.y;
				// no pasarse del limite de la pantalla;
				if(x>6)
				{
					transform.position = new Vector3(6,transform.position.y,0);
				}
				// obtiene la posicion del player
				xg = positionenemy.transform.position.x;
				// Positive dx means this fighter is to the opponent's right.
				dx = x - xg ;
				// Example: x = 5, xg = 2 give dx = 3, close enough for this roll but outside the
				// 3-unit special range and the 2-unit punch range.
				if(dx <4 && terminado && !vaatras)
				{
					// Cleared before the especial check, so when the opponent's special is up this
					// cycle is spent with no close-range action.
					terminado = false;
					//golpes a cercania
					
					if(!controlador23.especial)
				{
					// Bands: to 0.2 retreat, 0.2 to 0.4 and 0.5 to 0.6 special, 0.4 to 0.5 low
					// kick, 0.6 to 0.7 punch, 0.7 to 0.8 and 0.9 to 1 kick, 0.8 to 0.9 block; e.g.
					// 0.45 plays patadaabajo and raises controlador23.golpesimple.
					accion3 = Random.value;
					if(accion3 <=0.2)
					{
						animacion.SetBool("atras",true);
						vaatras = true;
						tiempoatras = 0;
					}
					if(accion3 > 0.2 && accion3 <= 0.4 )
						{
						animacion.SetBool("especial",true);
						concaido = true;
						kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
						// This fighter's special places one effect 5 units up and both effects at
						// depth -6.
						especialef = (GameObject)Instantiate(efectoespecial, new Vector3(transform.position.x-2, transform.position.y+5, -6), golpebase.transform.rotation);
						especialef2 = (GameObject)Instantiate(efectoespecial2, new Vector3(transform.position.x-2, transform.position.y, -6), golpebase.transform.rotation);
						
						}
					if(accion3 > 0.4 && accion3 <= 0.5 )
					{
						animacion.SetBool("patadaabajo",true);
						ataque = true;	
						controlador23.golpesimple = true;
					}
					if(accion3 > 0.5 && accion3 <= 0.6 )
					{
						animacion.SetBool("especial",true);
						concaido = true;
						kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
						especialef = (GameObject)Instantiate(efectoespecial, new Vector3(transform.position.x-2, transform.position.y+5, -6), golpebase.transform.rotation);
						especialef2 = (GameObject)Instantiate(efectoespecial2, new Vector3(transform.position.x-2, transform.position.y, -6), golpebase.transform.rotation);
						
						}
					if(accion3 > 0.6 && accion3 <= 0.7 )
					{
						animacion.SetBool("puño",true);
						ataque = true;
						
						controlador23.golpesimple = true;
						
					}
					if(accion3 > 0.7 && accion3 <= 0.8 )
					{
						// Kicks only set ataque; golpesimple is raised by the punch and low kick
						// alone.
						animacion.SetBool("patada",true);
						ataque = true;
					}
					if(accion3 > 0.8 && accion3 <= 0.9 )
					{
						animacion.SetBool("cubrir",true);
						cubrio = true;
						
					}
					if(accion3 > 0.9 && accion3 <= 1)
					{
						animacion.SetBool("patada",true);
						ataque = true;
					}							
						
					}
					
					
				}
				//termina de golpes
				if(dx >4 && !vaatras)
				{
					// Beyond 4 units a roll happens every frame: under 0.4 walks unless kameja or
					// limite forbids it, 0.4 to 0.7 idles, 0.7 to 0.9 fires if re-armed and no
					// walk began this cycle; dx exactly 4 matches neither branch.
					accion4 = Random.value;
					if(accion4 <0.4f && !kameja && !limite)
				{
					animacion.SetBool("camina",true);
					adelante = true;
				}
				if(accion4 >=0.4f && accion4 < 0.7f)
				{
					animacion.SetBool("camina",false);
					animacion.SetBool("kameja",false);
				}
				if(accion4 >=0.7f && accion4 <=0.9f && !kameja && !adelante)
				{
					
					animacion.SetBool("kameja",true);
					kameja = true;
					kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
					podert1 = (GameObject)Instantiate(podert, new Vector3(transform.position.x-1f, transform.position.y+2.0f,0), podertbase.transform.rotation);	
					podert1.rigidbody2D.AddForce(new Vector2(-500,0));	
				}											
					
				}
				// if para la recepcion de golpes
				if(dx <3 && controlador23.especial && !cubrio)
				{
					// Damage taken: 2 from especial within 3 units, 1 from golpe and 6 from a low
					// kick within 2; a pending flag persists until it connects.
					animacion.SetBool("noqueado",true);
					controlador23.especial = false;
					vida = vida -2;
					vidaenemy.cadena = vida;
					if(!golpeefecto)
					{
						golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y+2.0f,-4), golpebase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
						
					}
				}
				if(dx <2 && controlador23.golpe)
				{
					// Blocking cancels only the damage here; the effect spawns and
					// controlador23.golpe clears either way.
					if(!cubrio)
					{
						animacion.SetBool("golpeado",true);
						vida = vida -1;
	vidaenemy.cadena = vida;}
					if(!golpeefecto)
					{
						golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y+2.0f,-4), golpebase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
					}
					controlador23.golpe = false;
				}
				if(dx <2 && controlador23.patadaabajo && !cubrio)
				{
					animacion.SetBool("golpeado",true);
					vida = vida -6;
					vidaenemy.cadena = vida;
					controlador23.patadaabajo = false;
					if(!golpeefecto)
					{
						golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y+2.0f,-4), golpebase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
						}
				}
					// termina las recepcion de golpes
					
			}
			else
			{
				// With victoria set from outside, the win state replaces all other behaviour.
				animacion.SetBool("patada",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("patada",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("patadaabajo",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("win",true);
				
				}
					
			}//termina if de vida > 0
		else
		{
			// Once hit points reach zero the fighter stays dazed, keeps raising
			// controlador23.victoria, and loads scene 15 after 5 seconds in this branch.
			animacion.SetBool("patada",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("brincar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("patada",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("mareado",true);
			controlador23.victoria = true;
			Tiempo3 += 1* Time.deltaTime;
			if(Tiempo3>5)
			{Application.LoadLevel(15);}
			}//termina el else de victoria
	
	}//termina update
	
}
