/*
 * Runs a second AI fighter with the same frame loop, tracking the scene object named enemy3 and
 * reading hits from static flags on controlador8. Each frame pins the height, uses the gap dx to
 * choose walking, projectiles, blocks or close attacks, and uses timers to clear animator flags
 * and reopen choices. Damage is written to vidaenemy.cadena; at zero health it sets
 * controlador8.victoria and loads scene 11 after five seconds. Static position and flags are
 * shared with any class that reads enemy8.
 */
using UnityEngine;

public class enemy8 : MonoBehaviour {

	/// <summary>
	/// Bool parameters on this Animator pick each move; the Tiempo2 timer clears them as a group.
	/// </summary>
	private Animator animacion;
	public static float y;
	public static float x=0;
	/// <summary>
	/// Read after the range checks, so those checks use last frame's value, 0 at first.
	/// </summary>
	private float xg;
	private float dx;


	/// <summary>
	/// Each full second reopens terminado and clears kameja, salto and adelante.
	/// </summary>
	private float Tiempo;

	private float Tiempo1;
	private float Tiempo3;
	/// <summary>
	/// Keeps at most one hit effect alive until Tiempo1 destroys it.
	/// </summary>
	private bool golpeefecto;
	public static bool golpeadopoder;
	private GameObject positionenemy;
	private GameObject golper;

	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	private bool golpedestruido=true;
	private GameObject podert1;
	private float accion;
	public static bool salto;
	/// <summary>
	/// Starts true, blocking projectiles until the first reaction-timer reset.
	/// </summary>
	private bool kameja=true;
	public static bool cubrio;
	private float accion2;
	private float accion3;
	private float accion4;
	/// <summary>
	/// Start sets 1000; hits subtract 1, 2, 6 or 20.
	/// </summary>
	private int vida=10000;
	private float Tiempo2;

	public static bool ataque;

	private bool terminado=true;

	private bool adelante;
	/// <summary>
	/// True within 2 units of xg; blocks walking.
	/// </summary>
	private bool limite;


	public static bool patadaabajo;

	public static bool victoria;
	/// <summary>
	/// Blocks both close and far choices for one second after the 0.7 to 0.8 roll.
	/// </summary>
	private bool vaatras;
	private float tiempoatras; 
	
	public GameObject efectoespecial;
	private GameObject pefectoespecial;
	
	public GameObject efectokameja;
	private GameObject pefectokameja;
	
	/// <summary>
	/// After a special, counts 0.8 s and then raises controlador8.caido.
	/// </summary>
	private bool concaido;
	private float tiempocaido;
	
	
	void Start () {
		
		animacion = GetComponent<Animator>();
		// Update reads this object every frame, so it must exist under this name.
		positionenemy = GameObject.Find("enemy3");
		vida = 1000;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only x can change; y and z are forced every frame.
		transform.position = new Vector3(transform.position.x,-1.4f,0.0f);
		
		
		
		if (vida>0)
		{
			if(!victoria)
			{
				
				if (x<(xg+2.0f))
				{
					
					limite=true;
					animacion.SetBool("camina",false);
					
				}
				else
				{
					limite=false;
				}
				
				
				// Within one unit the fighter is shoved a full unit right.
				if (x <(xg+1.0f))
				{
					transform.position = new Vector3(transform.position.x+1,transform.position.y,0.0f);
					limite=true;
				}
				
				
				//ataques adicionales del enemigo------------
				
				
				if (controlador8.kameja)
				{
					
					
					
					// Below 0.3 block, 0.4 to 0.8 jump, 0.8 to 0.9 projectile; other rolls keep
					// controlador8.kameja set, so it rolls again next frame.
					accion =Random.value;
					if (accion<0.3f)
					{
						animacion.SetBool("cubrir",true);
						cubrio=true;
						
						
						
						controlador8.kameja=false;
					}
					
					if (accion>=0.4f && accion<0.8f)
					{
						
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador8.kameja=false;
					}
					
					if (accion>=0.8f && accion<0.9f && (!kameja))
					{
						
						animacion.SetBool("kameja",true);
						kameja=true;
						pefectokameja = (GameObject)Instantiate (efectokameja,new Vector3 (transform.position.x,transform.position.y,0.0f),podertbase.transform.rotation) ;
						podert1 = (GameObject)Instantiate(podert, new Vector3( transform.position.x-1.0f,transform.position.y+2.0f,0.0f),podertbase.transform.rotation);
						// The projectile starts one left, two up, with a single leftward push of
						// 500.
						podert1.rigidbody2D.AddForce(new Vector2 (-500.0f,0.0f));
						controlador8.kameja=false;
						
					}
					
				}
				
				
				
				///---------------------------
				
				//ojo caida de cara------------------------
				if (concaido)
				{
					
					tiempocaido =tiempocaido+ 1.0f* Time.deltaTime;
					if (tiempocaido>0.8f)
					{
						controlador8.caido=true;
						concaido=false;
						
						tiempocaido=0;
				
						
					}
					
				}
				
				//--------------------------------------
				
				
				if (golpeadopoder)
					
				{
					
					// Cleared first so each raise costs 20 once.
					golpeadopoder=false;
					
					animacion.SetBool("golpeado",true);
					vida = vida-20;
					vidaenemy.cadena=vida;
					
				}
				
				//--------------------------------------
				
				
				//ataque hacia atras---------------------
				
				tiempoatras = tiempoatras+1.0f* Time.deltaTime;
				if (tiempoatras>1.0f)
				{
					
					vaatras=false;
				}
				//----------------------------------------
				
				//ojo destruir el efecto del golpe-----------------------------
				Tiempo1 = Tiempo1 + 1.0f*Time.deltaTime;
				// Resets every 0.5 s regardless, so an effect lasts 0 to 0.5 s.
				if(Tiempo1 >0.5f)
				{
					
					if(!golpedestruido)
					{
						Destroy(golper);
						
						golpedestruido=true;
						golpeefecto = false;
					}
					Tiempo1 = 0.0f;
				}
				//-------------------------------------------------------
				
				//lo desactivo temporalmente---------------------------------
				Tiempo2 = Tiempo2 + 1.0f*Time.deltaTime;
				// Every 0.2 s clears action flags, cubrio and ataque; "camina" is left alone.
				if(Tiempo2 >=0.2f && Tiempo2<2.0f)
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
					
					cubrio=false;
					ataque=false;
					Tiempo2 = 0.0f;
					
				}
				
				//-------------------------------------
				
				
				
				//tiempo de reaccion del enemigo------------
				Tiempo = Tiempo + 1.0f*Time.deltaTime;
				if(Tiempo >=1.0f)
				{
					
					terminado = true;
					Tiempo = 0.0f;
					kameja=false;
					salto=false;
					adelante=false;
				}
				//-------------------------------
				
				x = transform.position.x;
				
				// x is stored before the clamp at 6, so it can exceed 6 for that frame.
				y = transform.position.y;
				
				
				//no se salga de la pantalla-------
				if (x>6.0f)
				{
					transform.position = new Vector3(6.0f,transform.position.y,0.0f);
					
				}
				//--------------------------
				
				xg = positionenemy.transform.position.x;
				// Example: x 2.8, xg 1 gives dx 1.8, inside every range below.
				dx = x - xg;
				
				
				//eleccion de ataque al acercase--------
				
				
				//------------------------------------------------------
				//ojo para mejor estabilidad es suficiente verificar que termine----sino a vescs falla el ataque
				if ((dx<4.0f) && terminado && !vaatras)
				{
					terminado=false;
					
					if (!controlador8.especial)
					{
						
						accion3 = Random.value;
						// Bands: to 0.2 "atras" animation only, 0.2 to 0.4 special, 0.4 to 0.5 low
						// kick, 0.5 to 0.6 jump, 0.6 to 0.7 punch, 0.7 to 0.8 real back-off, 0.8
						// to 0.9 block, above 0.9 kick.
						if (accion3<=0.2)
						{
							
							
							
							// Sets only the animation; vaatras stays false, so choices continue.
							animacion.SetBool("atras",true);
						}
						
						
						if (accion3>0.2 && accion3<=0.4 )
							
						{
							
							animacion.SetBool("especial",true);
							
							// The special's effect spawns at xg, the tracked object's x, not at
							// this fighter.
							pefectoespecial = (GameObject)Instantiate (efectoespecial,new Vector3 (xg,transform.position.y,0.0f),podertbase.transform.rotation) ;
							
							concaido=true;
							
						}
						
						if (accion3>0.4f && accion3<=0.5f )
						{
							
							animacion.SetBool("patadaabajo",true);
							ataque=true;
							controlador8.golpesimple=true;
						}
						
						if (accion3>0.5f && accion3<=0.6f )
						{
							
							animacion.SetBool("brincar",true);
							// cubrio makes the blocked checks below skip their damage.
							cubrio=true;
						}
						
						
						if (accion3>0.6f && accion3<=0.7f )
						{
							
							animacion.SetBool("puño",true);
							ataque=true;
							controlador8.golpesimple=true;
						}
						
						
						if (accion3>0.7f && accion3<=0.8f )
						{
							
							
							animacion.SetBool("atras",true);
							vaatras=true;
							tiempoatras=0;
						}
						
						
						if (accion3>0.8f && accion3<=0.9f )
						{
							
							animacion.SetBool("cubrir",true);
							cubrio=true;
						}
						
						
						if (accion3>0.9f && accion3<=1.0f )
						{
							
							animacion.SetBool("patada",true);
							ataque=true;
						}
						
						
					}
					
					
				}
				
				//--------------------------
				//al alejarse
				if (dx>4.0f && !vaatras)
				{
					
					accion4 =Random.value;
					// Rolled every frame while far: below 0.4 walk, 0.4 to 0.7 stop, 0.7 to 0.9
					// projectile.
					if (accion4<0.4f && !kameja && !limite)
					{ 
						animacion.SetBool("camina",true);
						adelante=true;
						
					}
					if (accion4>=0.4f && accion4<0.7f)
					{ 
						animacion.SetBool("camina",false);
						animacion.SetBool("kameja",false);
						
					}
					
					// adelante stops a projectile in the same second that walking started.
					if (accion4>=0.7f && accion4<=0.9f && !kameja && !adelante)
					{
						animacion.SetBool("kameja",true);
						kameja=true;
						
						pefectokameja = (GameObject)Instantiate (efectokameja,new Vector3 (transform.position.x,transform.position.y,0.0f),podertbase.transform.rotation) ;
						podert1 = (GameObject)Instantiate(podert, new Vector3( transform.position.x-1.0f,transform.position.y+2.0f,0.0f),podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2 (-500.0f,0.0f));
					}
					
				}
				
				
				//verificador de que lo golpearon el jugador------
				
				
				
				//ojo fijarse si ya lo golpearon--------------------
				if (dx <3.0f && controlador8.especial && !cubrio)
				{
					
					animacion.SetBool("noqueado",true);
					controlador8.especial=false;
					vida = vida-2;
					vidaenemy.cadena=vida;
					
					if ((!golpeefecto))
					{
						
						// Hit effects here sit three units up.
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x, transform.position.y+3.0f, -4.0f),golpebase.transform.rotation); 
						golpeefecto = true;
						golpedestruido=false;
				
					}
					
				}
				
				
				
				
				// Cleared even when blocked; the effect still appears.
				if ( dx <2.0f && controlador8.golpe)
				{
					if (!cubrio)
					{ 
						animacion.SetBool("golpeado",true);
						
						vida = vida-1;
						vidaenemy.cadena=vida;
						
						
					}
					
					
					if ((!golpeefecto))
					{
						
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x, transform.position.y+3.0f, -4.0f),golpebase.transform.rotation); 
						golpeefecto = true;
						golpedestruido=false;
				
					}
					
					controlador8.golpe=false;
					
				}
				
				
				
				// Costs 6; consumed only when it lands.
				if (dx <2.0f && controlador8.patadaabajo && !cubrio)
				{   
					animacion.SetBool("golpeado",true);
					vida = vida-6;
					vidaenemy.cadena=vida;
					controlador8.patadaabajo=false;
					
					
					if ((!golpeefecto))
					{
						
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x, transform.position.y+3.0f, -4.0f),golpebase.transform.rotation); 
						golpeefecto = true;
						golpedestruido=false;
				
					}
					
				}
				
				
			}
			else //ojo cuando gana, limpiar todo
			{
				
				
				// Win branch only resets animations and sets "win".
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
		}
		else //poner cuando muere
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
			animacion.SetBool("mareado",true);
			// Raised every frame while dead.
			controlador8.victoria=true;
			
			Tiempo3 = Tiempo3 + 1.0f*Time.deltaTime;
			if(Tiempo3 >5.0f)
			{
				// Loads build index 11 after five seconds dead.
				Application.LoadLevel(11);
			}
			
			
		}
		
		
	}
}
