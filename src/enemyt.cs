/*
 * Runs an AI fighter that stays idle until enemy.transformacion turns true. On the first such
 * frame it moves to enemy.posicionfinal, sets transformado and destroys the object named "enemy".
 * Every frame after that it reads the opponent's x position, from "warrior" or from "warriorx"
 * once controlador1.evoluciono is true. It then picks random moves based on distance and several
 * timers, drives Animator bools, and sets flags in controladorx or controlador1. Hits read from
 * those same flags lower vida, which is copied into vidaenemy.cadena; at 700 or below the
 * controller's victoria is raised and scene 2 loads after two seconds.
 */
using UnityEngine;

public class enemyt : MonoBehaviour {
private  Animator animacion;
	private GameObject positionenemy;
	/// <summary>
	/// Static, so every instance shares it; written from this fighter's x position each frame
	/// before the distance checks.
	/// </summary>
	public static float x = 0;
	public static float y;
	/// <summary>
	/// Opponent's x position as read this frame; the limit checks near the top of Update see the
	/// previous frame's value.
	/// </summary>
	private float xg;
	/// <summary>
	/// x minus xg, so a positive value means this fighter stands to the right of the opponent. For
	/// example, x = 4 and xg = 1 give 3, which is the close-range case.
	/// </summary>
	private float dx;
	private float Tiempo;
	private float Tiempo1;
	/// <summary>
	/// golpeefecto and golpedestruido track the single hit effect in golper. Starting
	/// golpedestruido at true keeps the half-second timer from destroying anything before the first
	/// hit.
	/// </summary>
	private bool golpeefecto;
	private bool golpedestruido=true;
	private GameObject golper;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	/// <summary>
	/// When true, the next active frame costs 40 vida and clears it again.
	/// </summary>
	public static bool golpeadopoder;
	private GameObject podert1;// bola energia 
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	private float accion;
	private float Tiempo3;
	public static bool salto;
	public static bool cubrio;
	/// <summary>
	/// Starts true, so no projectile can fire until the one-second timer first clears it.
	/// </summary>
	private bool kameja=true;
	private float accion2;
	private float accion3;
	private float accion4;
	/// <summary>
	/// Overwritten in Start, so this initial value never reaches the fight.
	/// </summary>
	private int vida=10000;
	private float Tiempo2;
	public static bool ataque;
	private bool adelante;
	private bool limite;
	public static bool patadaabajo;
	public static bool victoria;
	private bool vaatras;
	private float tiempoatras;
	private bool concaido;
	private float tiempocaido;
	private float trespecial;//tiempo especial
	public static bool transformacion;
	private bool movido;
	public static bool transformado;
	private GameObject denemy;
	/// <summary>
	/// Starts true, so the first frame in close range may already pick a move.
	/// </summary>
	private bool terminado=true;
	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator> ();
		// GameObject.Find returns null when no active object has this name, and the position read
		// in Update needs it to exist.
		positionenemy = GameObject.Find("warrior");
		
		// Because fighting only continues above 700, this fighter takes 1300 points of damage
		// before the knockout branch runs.
		vida = 2000;//aumenta dificultad
		
		animacion.SetBool ("nuevo", true);
	}
	
	// Update is called once per frame
	void Update () {
		// Everything below depends on this flag; before it is set, Update does nothing.
		if (enemy.transformacion) 
		
		{
			
			// movido makes the reposition and the destruction of "enemy" happen once.
			if (!movido&&enemy.transformacion) {
				transform.position=new Vector3(enemy.posicionfinal,-0.79f,0);
				movido=true;
				
				transformado=true;
				
				denemy=GameObject.Find("enemy");
				Destroy(denemy);
			}
			
			
			
			if (controlador1.evoluciono) {
				
				// Looked up again every frame while this branch is active, replacing the "warrior"
				// reference set in Start.
				positionenemy = GameObject.Find("warriorx");
				
				
				// Pins y to -0.79 every frame, so any vertical movement is undone on the next
				// frame.
				transform.position = new Vector3 (transform.position.x, -0.79f, 0);
				
				
				// Above 700 the fight logic runs; at 700 or below the knockout branch at the end
				// takes over.
				if (vida >700) {
					if (!victoria) {
						// Uses last frame's x and xg. Being within 2 units sets limite, which
						// blocks walking forward; for example x = 3 and xg = 1.5 give 3 < 3.5.
						if (x < xg + 2) {
							limite = true;
							animacion.SetBool ("camina", false);
						} else {
							limite = false;
						}
						
						
						// Closer than 1 unit pushes this fighter 1 unit right on every frame until
						// the gap opens again.
						if (x < xg + 1) {
							transform.position = new Vector3 (transform.position.x + 1, transform.position.y, 0);
							limite = true;
						}
						
						
						
						
						
						// Reacts to the controller's projectile flag. Below 0.3 it covers, from
						// 0.4 to 0.8 it jumps, and from 0.8 to 0.9 it fires back if kameja is
						// false. In the remaining ranges nothing fires and the flag stays set, so
						// the roll repeats on the next frame.
						if (controladorx.kameja) {
							accion = Random.value;
							if (accion < 0.3f) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
								controladorx.kameja = false;
							}
							
							
							if (accion >= 0.4f && accion < 0.8f) {
								animacion.SetBool ("brincar", true);
								cubrio = true;
								controladorx.kameja = false;
							}
							
							
							if (accion >= 0.8f && accion < 0.9f && !kameja) {
								animacion.SetBool ("kameja", true);
								kameja = true;
								// Spawns the projectile 1 unit above this fighter and pushes it
								// toward negative x.
								podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 1, 0), podertbase.transform.rotation);
								kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
								podert1.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-500, 0));
								
								controladorx.kameja = false;
							}
						}
						
						
						// About 0.8 s after a special move, this sets the controller's caido flag
						// and resets its own timer.
						if (concaido) {
							
							tiempocaido = tiempocaido + 1 * Time.deltaTime;
							if (tiempocaido > 0.8f) {
								controladorx.caido = true;
								concaido = false;
								tiempocaido = 0f;
								
							}
							
							
						}
						
						
						if (golpeadopoder) {
							golpeadopoder = false;
							animacion.SetBool ("golpeado", true);
							vida = vida - 40;
							vidaenemy.cadena = vida;
						}
						// Always counts up, so a back-off blocks both decision branches for about
						// one second.
						tiempoatras = tiempoatras + 1 * Time.deltaTime;
						
						
						if (tiempoatras > 1f) {
							vaatras = false;
						}
						
						
						// Every 0.5 s any live hit effect is destroyed. The timer is not reset on
						// spawn, so an effect lasts up to half a second.
						Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
						
						
						if (Tiempo1 > 0.5f) {
							
							if (!golpedestruido) {
								Destroy (golper);
								golpedestruido = true;
								golpeefecto = false;
								
								
							}
							
							Tiempo1 = 0;
						}
						
						
						Tiempo2 = Tiempo2 + 1 * Time.deltaTime;
						
						
						// Roughly every 0.2 s this clears every move bool, cubrio and ataque, so
						// each triggered move stays set briefly. "camina" is not cleared here.
						if (Tiempo2 >= 0.2f && Tiempo2 < 2f) {
							
							
							
							animacion.SetBool ("patada", false);
							animacion.SetBool ("noqueado", false);
							animacion.SetBool ("golpeado", false);
							animacion.SetBool ("brincar", false);
							animacion.SetBool ("cubrir", false);
							animacion.SetBool ("kameja", false);
							animacion.SetBool ("especial", false);
							animacion.SetBool ("patada", false);
							animacion.SetBool ("puño", false);
							animacion.SetBool ("patadaabajo", false);
							animacion.SetBool ("atras", false);
							cubrio = false;
							ataque = false;
							Tiempo2 = 0;
							
						}
						
						
						
						
						Tiempo = Tiempo + 1 * Time.deltaTime;
						
						
						// Every second this re-enables the close-range decision and projectiles
						// and clears adelante.
						if (Tiempo >= 1f) {
							terminado = true;
							Tiempo = 0;
							kameja = false;
							salto = false;
							adelante = false;
						}
						
						
						
						
						
						// Published through the static x and y before the clamp below, so the
						// published x may still exceed 6 for that frame.
						x = transform.position.x;
						y = transform.position.y;
						if (x > 6) {
							
							transform.position = new Vector3 (6, transform.position.y, 0);
						}
						
						
						
						xg = positionenemy.transform.position.x;
						dx = x - xg;
						// One close-range decision per second at most, and none during a back-off.
						if (dx < 4 && terminado &&!vaatras) {
							terminado = false;
							
							
							// While the controller's especial flag is set, no new close-range move
							// is chosen.
							if(!controladorx.especial){
								// The bands do not overlap and together cover 0 to 1, so exactly
								// one move fires. At or below 0.2 it backs off; up to 0.4 it does
								// a special; up to 0.5 a low kick; up to 0.6 a special; up to 0.7
								// a punch; up to 0.8 a kick; up to 0.9 it covers; and up to 1 it
								// kicks.
								accion3 = Random.value;

								if (accion3 <= 0.2)

								{
									animacion.SetBool("atras",true);
									// vaatras stays set until tiempoatras passes 1 s, counted from
									// the reset on the next line.
									vaatras = true;
									tiempoatras = 0;
								}
								
								if (accion3 > 0.2&&accion3<=0.4)
								
								
								{
									animacion.SetBool ("especial", true);
									// concaido starts the 0.8 s countdown that later sets the
									// controller's caido flag.
									concaido = true;
									kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
									controladorx.rigi = true;
									
								}	
								
								if (accion3 > 0.4&&accion3<=0.5)
								
								
								{ 
									animacion.SetBool ("patadaabajo",true);
									
									// ataque and the controller's golpesimple mark an attack in
									// progress until the 0.2 s reset clears ataque.
									ataque = true;
									
									controladorx.golpesimple = true;
									
									
									
								}
								
								
								
								if (accion3 > 0.5&&accion3<=0.6)
								
								
								{
									animacion.SetBool ("especial", true);
									concaido = true;
									kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
									
									
									controladorx.rigi = true;
									
								}
								
								if (accion3 > 0.6&&accion3<=0.7)
								
								
								{
									animacion.SetBool ("puño", true);
									
									ataque = true;
									
									controladorx.golpesimple = true;
									
									
									
								}
								
								
								if (accion3 > 0.7&&accion3<=0.8)
								
								
								{
									animacion.SetBool ("patada", true);
									
									ataque = true;
									
									controladorx.golpesimple = true;
									
									
									
								}
								
								
								if (accion3 > 0.8&&accion3<=0.9)
								
								
								{
									animacion.SetBool ("cubrir", true);
									cubrio = true;
									
								}
								
								
								
								if (accion3 > 0.9&&accion3<=1f)
								
								
								{
									animacion.SetBool ("patada", true);
									
									ataque = true;
									
									controladorx.golpesimple = true;
								}
								
								
								
							}
							
						}
						
						
						// A roll happens every frame while farther than 4 units; at exactly 4
						// neither range branch runs. Below 0.4 it walks if allowed; from 0.4 to
						// 0.7 it stops; from 0.7 to 0.9 it fires unless already walking or firing;
						// above 0.9 nothing changes.
						if (dx > 4&&!vaatras) {
							accion4 = Random.value;
							
							
							
							if (accion4 < 0.4f && !kameja && !limite) {
								animacion.SetBool ("camina", true);
								
								// adelante blocks the projectile roll below until the one-second
								// reset.
								adelante = true;
								
								
								
								
							}
							
							if (accion4 >= 0.4f && accion4 < 0.7f) {
								
								animacion.SetBool ("camina", false);
								animacion.SetBool ("kameja", false);
							}
					
							if (accion4 >= 0.7f && accion4 <= 0.9f && !kameja && !adelante) {
								animacion.SetBool ("kameja", true);
								kameja = true;
								kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
								// This projectile spawns 2 units up, unlike the 1 unit used when
								// reacting to the controller's projectile.
								podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 2, 0), podertbase.transform.rotation);
								podert1.GetComponent<Rigidbody2D> ().AddForce  (new Vector2 (-500, 0));
							}
							
						}
						
						// Within 3 units, the controller's special costs 10 vida unless this
						// fighter is covering. Clearing especial makes each special count once.
						if (dx < 3 && controladorx.especial && !cubrio) {
							
							animacion.SetBool ("noqueado", true);
							
							
							controladorx.especial = false;
							
							vida = vida - 10;
							
							vidaenemy.cadena = vida ;
							
							
							// golpeefecto allows only one hit effect at a time; the 0.5 s timer
							// frees the slot again.
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
								
								
								
							}
						}
						
						
						// A plain hit costs 1 vida unless covering. The effect still spawns and
						// the flag clears either way, so a covered hit is used up.
						if (dx < 2 && controladorx.golpe) {
							
							
							if (!cubrio) {
								
								
								animacion.SetBool ("golpeado", true);
								
								
								vida = vida - 1;
								
								vidaenemy.cadena = vida ;
								
							}
							
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
								
							}
							controladorx.golpe=false;
						}
					     
						
						// A low kick costs 6 vida. While covering, the flag is not cleared, so the
						// kick lands on a later frame once cubrio resets and the gap is still
						// under 2.
						if (dx < 2 && controladorx.patadaabajo && !cubrio) {
							
							
							
							animacion.SetBool ("golpeado", true);
							
							
							vida = vida - 6;
							
							vidaenemy.cadena = vida ;
							
							controladorx.patadaabajo=false;
							
							
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
							}
							
						}
					} else {
						
						
						// Win pose when the static victoria flag is set; damage and movement stop.
						animacion.SetBool ("patada", false);
						animacion.SetBool ("noqueado", false);
						animacion.SetBool ("golpeado", false);
						animacion.SetBool ("brincar", false);
						animacion.SetBool ("cubrir", false);
						animacion.SetBool ("kameja", false);
						animacion.SetBool ("especial", false);
						animacion.SetBool ("patada", false);
						animacion.SetBool ("puño", false);
						animacion.SetBool ("patadaabajo", false);
						animacion.SetBool ("atras", false);
						animacion.SetBool ("win", true);
						
						
					} 
					
					
					
					
					} else {
					
					// Knockout: clears the move bools and tells the controller it won.
					animacion.SetBool ("patada", false);
					animacion.SetBool ("noqueado", false);
					animacion.SetBool ("golpeado", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patada", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("patadaabajo", false);
					animacion.SetBool ("atras", false);
					
					controladorx.victoria=true;
					
					// Tiempo3 is never reset, so after 2 s the scene load is requested on every
					// frame that still runs.
					Tiempo3=Tiempo3+1*Time.deltaTime;
					
					
					if(Tiempo3>2f){
						Application.LoadLevel(2);
					}
					
				}
				
				
				
				
			}else {
				
				
				
				// Same logic for the controlador1 side, still tracking the "warrior" object found
				// in Start. Differences: projectile force is -50 instead of -500, one special also
				// spawns two extra effects, and the knockout plays "mareado".
				transform.position = new Vector3 (transform.position.x, -0.79f, 0);
				
				
				if (vida >700) {
					if (!victoria) {
						if (x < xg + 2) {
							limite = true;
							animacion.SetBool ("camina", false);
						} else {
							limite = false;
						}
						
						
						if (x < xg + 1) {
							transform.position = new Vector3 (transform.position.x + 1, transform.position.y, 0);
							limite = true;
						}
						
						
						
						
						
						if (controlador1.kameja) {
							accion = Random.value;
							if (accion < 0.3f) {
								animacion.SetBool ("cubrir", true);
								cubrio = true;
								controlador1.kameja = false;
							}
							
							
							if (accion >= 0.4f && accion < 0.8f) {
								animacion.SetBool ("brincar", true);
								cubrio = true;
								controlador1.kameja = false;
							}
							
							
							if (accion >= 0.8f && accion < 0.9f && !kameja) {
								animacion.SetBool ("kameja", true);
								kameja = true;
								podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 1, 0), podertbase.transform.rotation);
								kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
								// Force here is a tenth of the other branch's, so this projectile
								// moves more slowly.
								podert1.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-50, 0));

								controlador1.kameja = false;
							}
						}
						
						
						if (concaido) {
							
							tiempocaido = tiempocaido + 1 * Time.deltaTime;
							if (tiempocaido > 0.8f) {
								controlador1.caido = true;
								concaido = false;
								tiempocaido = 0f;
								
							}
							
							
						}
						
						
						if (golpeadopoder) {
							golpeadopoder = false;
							animacion.SetBool ("golpeado", true);
							vida = vida - 40;
							vidaenemy.cadena = vida;
						}
						tiempoatras = tiempoatras + 1 * Time.deltaTime;
						
						
						if (tiempoatras > 1f) {
							vaatras = false;
						}
						
						
						Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
						
						
						if (Tiempo1 > 0.5f) {
							
							if (!golpedestruido) {
								Destroy (golper);
								golpedestruido = true;
								golpeefecto = false;
								
								
							}
							
							Tiempo1 = 0;
						}
						
						
						Tiempo2 = Tiempo2 + 1 * Time.deltaTime;
						
						
						if (Tiempo2 >= 0.2f && Tiempo2 < 2f) {
							
							
							
							animacion.SetBool ("patada", false);
							animacion.SetBool ("noqueado", false);
							animacion.SetBool ("golpeado", false);
							animacion.SetBool ("brincar", false);
							animacion.SetBool ("cubrir", false);
							animacion.SetBool ("kameja", false);
							animacion.SetBool ("especial", false);
							animacion.SetBool ("patada", false);
							animacion.SetBool ("puño", false);
							animacion.SetBool ("patadaabajo", false);
							animacion.SetBool ("atras", false);
							cubrio = false;
							ataque = false;
							Tiempo2 = 0;
							
						}
						
						
						
						
						Tiempo = Tiempo + 1 * Time.deltaTime;
						
						
						if (Tiempo >= 1f) {
							terminado = true;
							Tiempo = 0;
							kameja = false;
							salto = false;
							adelante = false;
						}
						
						
						
						
						
						
						x = transform.position.x;
						y = transform.position.y;
						if (x > 6) {
							
							transform.position = new Vector3 (6, transform.position.y, 0);
						}
						
						
						
						xg = positionenemy.transform.position.x;
						dx = x - xg;
						if (dx < 4 && terminado &&!vaatras) {
							terminado = false;
							
							
							if(!controlador1.especial){
								accion3 = Random.value;

								if (accion3 <= 0.2)

								{
									animacion.SetBool("atras",true);
									vaatras = true;
									tiempoatras = 0;
								}
								
								if (accion3 > 0.2&&accion3<=0.4)
								
								
								{
									animacion.SetBool ("especial", true);
									concaido = true;
									kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
									controlador1.rigi = true;
									
								}	
								
								if (accion3 > 0.4&&accion3<=0.5)
								
								
								{ 
									animacion.SetBool ("patadaabajo",true);
									
									ataque = true;
									
									controlador1.golpesimple = true;
									
									
									
								}
								
								
								
								if (accion3 > 0.5&&accion3<=0.6)
								
								
								{
									animacion.SetBool ("especial", true);
									concaido = true;
									kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
									// The two extra effects spawn 2 units behind on the negative-x
									// side, at z 1 and 5, which sets their draw depth.
									especialef = (GameObject)Instantiate (efectoespecial, new Vector3 (transform.position.x - 2, transform.position.y, 1), golpebase.transform.rotation);
									especialef2 = (GameObject)Instantiate (efectoespecial2, new Vector3 (transform.position.x - 2, transform.position.y, 5), golpebase.transform.rotation);
									
									controlador1.rigi = true;
									
								}
								
								if (accion3 > 0.6&&accion3<=0.7)
								
								
								{
									animacion.SetBool ("puño", true);
									
									ataque = true;
									
									controlador1.golpesimple = true;
									
									
									
								}
								
								
								if (accion3 > 0.7&&accion3<=0.8)
								
								
								{
									animacion.SetBool ("patada", true);
									
									ataque = true;
									
									controlador1.golpesimple = true;
									
									
									
								}
								
								
								if (accion3 > 0.8&&accion3<=0.9)
								
								
								{
									animacion.SetBool ("cubrir", true);
									cubrio = true;
									
								}
								
								
								
								if (accion3 > 0.9&&accion3<=1f)
								
								
								{
									animacion.SetBool ("patada", true);
									
									ataque = true;
									
									controlador1.golpesimple = true;
								}
								
								
								
							}
							
						}
						
						
						if (dx > 4&&!vaatras) {
							accion4 = Random.value;
							
							
							
							if (accion4 < 0.4f && !kameja && !limite) {
								animacion.SetBool ("camina", true);
								
								adelante = true;
								
								
								
								
							}
							
							if (accion4 >= 0.4f && accion4 < 0.7f) {
								
								animacion.SetBool ("camina", false);
								animacion.SetBool ("kameja", false);
							}
							
							if (accion4 >= 0.7f && accion4 <= 0.9f && !kameja && !adelante) {
								animacion.SetBool ("kameja", true);
								kameja = true;
								kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
								podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 2, 0), podertbase.transform.rotation);
								podert1.GetComponent<Rigidbody2D> ().AddForce  (new Vector2 (-50, 0));
							}
							
						}
						
						if (dx < 3 && controlador1.especial && !cubrio) {
							
							animacion.SetBool ("noqueado", true);
							
							
							controlador1.especial = false;
							
							vida = vida - 10;
							
							vidaenemy.cadena = vida ;
							
							
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
								
								
								
							}
						}
						
						
						if (dx < 2 && controlador1.golpe) {
							
							
							if (!cubrio) {
								
								
								animacion.SetBool ("golpeado", true);
								
								
								vida = vida - 1;
								
								vidaenemy.cadena = vida ;
								
							}
							
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
								
							}
							controlador1.golpe=false;
						}
					     
						
						if (dx < 2 && controlador1.patadaabajo && !cubrio) {
							
							
							
							animacion.SetBool ("golpeado", true);
							
							
							vida = vida - 6;
							
							vidaenemy.cadena = vida ;
							
							controlador1.patadaabajo=false;
							
							
							if (!golpeefecto) {
								golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2,-4), golpebase.transform.rotation);
								
								golpeefecto = true;
								
								golpedestruido = false;
							}
							
						}
					} else {
						
						
						animacion.SetBool ("patada", false);
						animacion.SetBool ("noqueado", false);
						animacion.SetBool ("golpeado", false);
						animacion.SetBool ("brincar", false);
						animacion.SetBool ("cubrir", false);
						animacion.SetBool ("kameja", false);
						animacion.SetBool ("especial", false);
						animacion.SetBool ("patada", false);
						animacion.SetBool ("puño", false);
						animacion.SetBool ("patadaabajo", false);
						animacion.SetBool ("atras", false);
						animacion.SetBool ("win", true);
						
						
					} 
					
					
					
					
				} else {
					
					animacion.SetBool ("patada", false);
					animacion.SetBool ("noqueado", false);
					animacion.SetBool ("golpeado", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("kameja", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("patada", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("patadaabajo", false);
					animacion.SetBool ("atras", false);
					// Unlike the other branch's knockout, this one also plays a dizzy animation.
					animacion.SetBool ("mareado", true);
					
					
					controlador1.victoria=true;
					
					Tiempo3=Tiempo3+1*Time.deltaTime;
					if(Tiempo3>2f){
						Application.LoadLevel(2);
					}
				}
				
			}
			
		}
	}
}
