/*
 * Drives a computer-controlled fighter against the scene object named guerrero1, choosing moves
 * from random rolls and the horizontal gap between the two. Update reads attack flags that
 * controlador4 exposes as statics, subtracts health, copies it into vidaenemy.cadena, and sets
 * Animator bools that a short timer clears again. Timers pace the behaviour: a one-second cycle
 * allows one close-range move and re-arms the projectile, and a half-second cycle removes the hit
 * effect. Position, cover and attack state are published through static fields, so every instance
 * shares them. At zero health it sets controlador4.victoria and loads scene 2 after five seconds.
 */
using UnityEngine;

public class enemy4 : MonoBehaviour {

	private Animator animacion;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	/// <summary>
	/// Together with golpeefecto this keeps at most one hit effect (golper) alive. A spawn sets it
	/// false, and the half-second timer destroys the effect and sets it back to true.
	/// </summary>
	private bool golpedestruido=true;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	/// <summary>
	/// x and y hold the position recorded each frame after the proximity checks. Being static, all
	/// enemy4 instances share one value, and other scripts can read it.
	/// </summary>
	public static float y;
	/// <summary>
	/// xg is the opponent's x from the previous update, and dx is x - xg, so a positive dx means
	/// this fighter stands to the right. Tiempo, Tiempo1 and Tiempo3 add up Time.deltaTime for the
	/// one-second decision cycle, the half-second effect cleanup and the five-second defeat delay.
	/// </summary>
	private float xg, dx, Tiempo, Tiempo1, Tiempo3;
	private bool golpeefecto;
	public static bool golpeadopoder;
	private float accion;
	public static bool salto;
	public static bool cubrio;
	public static float x=0;
	private float accion2, accion3, accion4, Tiempo2;
	public static bool ataque;
	private bool adelante;
	private bool limite;
	public static bool patadaabajo;
	/// <summary>
	/// Local projectile cooldown: true blocks firing, and the one-second cycle resets it to false.
	/// Because it starts true, no projectile can be fired before the first cycle ends.
	/// </summary>
	private bool kameja=true;
	/// <summary>
	/// Start overwrites this, so the health in play starts at 2500.
	/// </summary>
	private int vida=10000;
	/// <summary>
	/// Allows one close-range decision. It is set false when a decision is taken and true again by
	/// the one-second cycle.
	/// </summary>
	private bool terminado=true;
	public static bool victoria;
	/// <summary>
	/// While vaatras is true, both the close-range and the far-range decisions are skipped. It
	/// lasts one second after a step back, measured by tiempoatras.
	/// </summary>
	private  bool vaatras; private float tiempoatras;
	/// <summary>
	/// Set by the special move. After 0.8 seconds it raises controlador4.caido once.
	/// </summary>
	private bool concaido;
	private float tiempocaido;

	// Use this for initialization
	void Start () {
		// guerrero1 must exist when this runs, because Update reads its transform every frame.
		animacion=GetComponent<Animator>();
		positionenemy =GameObject.Find("guerrero1");
		vida=2500;
		animacion.SetBool ("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {

		// Pins the fighter to ground height and z 0 every frame, whatever animation or physics
		// moved it.
		transform.position=new Vector3 (transform.position.x,-1.4f,0);
		if (vida>0) {
				
			if (!victoria) {
		
					// These checks use x and xg from the previous frame. Within two units walking
					// stops, and within one the fighter is pushed a unit right. Example: on the
					// first frame xg is still 0, so with x at 0 the push happens once.
					if (x <xg+2f) {
						limite=true;
						animacion.SetBool ("camina", false);
					} else {
						limite=false;
					}
					if (x <xg+1f) {
							transform.position = new Vector3 (transform.position.x + 1f, transform.position.y, 0);
						limite=true;
					}

					// Reacts to controlador4.kameja: under 0.3 covers, 0.4 to 0.8 jumps, and 0.8
					// to 0.9 fires back if the cooldown allows. A roll in 0.3 to 0.4 or 0.9 to 1,
					// or a blocked return shot, leaves the flag set, so it is rolled again next
					// frame.
					if (controlador4.kameja) {
							accion = Random.value;
							if (accion < 0.3f) {
									animacion.SetBool ("cubrir", true);
									cubrio = true;
									controlador4.kameja = false;
							}
							if (accion >= 0.4f && accion < 0.8f) {
									animacion.SetBool ("brincar", true);
									cubrio = true;
									controlador4.kameja = false;
							}
							if (accion >= 0.8f && accion < 0.9f) {
								if (!kameja) {
									animacion.SetBool ("kameja", true);
									kameja = true;
									// The projectile spawns one unit left and three up, and a 500
									// force pushes it toward negative x.
									podert1 = Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 3, 0), podertbase.transform.rotation) as GameObject;
									podert1.rigidbody2D.AddForce (new Vector2 (-500f, 0));
									controlador4.kameja = false;
								}
							}
					}

					if (concaido) {
							tiempocaido = tiempocaido + 1f * Time.deltaTime;
							if (tiempocaido > 0.8f) {
									controlador4.caido = true;
									concaido = false;
									tiempocaido = 0f;
							}
					}
					// Consumes a power hit for 20 damage, so 125 such hits use up the 2500
					// starting health.
					if (golpeadopoder) {
							golpeadopoder = false;
							animacion.SetBool ("golpeado", true);
							vida = vida - 20;
							vidaenemy.cadena = vida;			
					}


					tiempoatras = tiempoatras + 1f * Time.deltaTime;
					if (tiempoatras > 1f) {
							vaatras = false;
					}
					Tiempo1 = Tiempo1 + 1f * Time.deltaTime;
					// An effect lives until this timer next passes 0.5, so its life ranges from a
					// single frame up to half a second.
					if (Tiempo1 > 0.5f) {
			
							if (!golpedestruido) {
									Destroy (golper);
									golpedestruido = true;
									golpeefecto = false;
							}
							Tiempo1 = 0f;
					}

					Tiempo2 = Tiempo2 + 1 * Time.deltaTime;
					// Clears every move roughly 0.2 seconds after the previous clear. cubrio and
					// ataque drop at the same time, so covering also lasts only that window.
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
			

					Tiempo = Tiempo + 1f * Time.deltaTime;
					if (Tiempo >= 1f) {

							terminado = true;
							Tiempo = 0f;
							kameja = false;
							salto = false;
							adelante = false;

					}


					x = transform.position.x;
					y = transform.position.y;
					if (x > 6f) {
							transform.position = new Vector3 (6f, transform.position.y, 0);
					}
					xg = positionenemy.transform.position.x;
		
					dx = x - xg;

					// Close range gets one roll per one-second cycle. terminado is consumed even
					// when controlador4.especial is set, so that cycle passes with no move.
					if (dx < 4f && terminado && !vaatras) {

							terminado = false;

							if (!controlador4.especial) {
									accion3 = Random.value;
									// Bands: up to 0.2 steps back with no lock, 0.2 to 0.4 is the
									// special, 0.4 to 0.5 low kick and 0.6 to 0.7 punch also raise
									// controlador4.golpesimple, 0.5 to 0.6 jump and 0.8 to 0.9
									// cover set cubrio, and 0.9 to 1 kicks. Example: a roll of
									// 0.75 sets atras and vaatras and restarts tiempoatras.
									if (accion3 <= 0.2) {
											animacion.SetBool ("atras", true);	
									}
									if (accion3 > 0.2 && accion3 <= 0.4) {
											animacion.SetBool ("especial", true);
											concaido = true;	
									}
									if (accion3 > 0.4 && accion3 <= 0.5) {
											animacion.SetBool ("patadaabajo", true);
											ataque = true;
											controlador4.golpesimple = true;
									}
									if (accion3 > 0.5 && accion3 <= 0.6) {
											animacion.SetBool ("brincar", true);
											cubrio = true;
											
									}
									if (accion3 > 0.6 && accion3 <= 0.7) {
											animacion.SetBool ("puño", true);
											ataque = true;
											controlador4.golpesimple = true;
									}
									if (accion3 > 0.7 && accion3 <= 0.8) {
											animacion.SetBool ("atras", true);
											vaatras = true;
											tiempoatras = 0;
									}
									if (accion3 > 0.8 && accion3 <= 0.9) {
											animacion.SetBool ("cubrir", true);
											cubrio = true;
									}
									if (accion3 > 0.9 && accion3 <= 1f) {
											animacion.SetBool ("patada", true);
											ataque = true;
									}
								
							}
					}

					// Far range rolls every frame. Under 0.4 it walks unless the cooldown is
					// active or limite is set, 0.4 to 0.7 stops walking, 0.7 to 0.9 fires unless
					// cooling down or walking forward this cycle, and above 0.9 does nothing. At
					// dx exactly 4 neither range branch runs.
					if (dx > 4f && !vaatras) {
			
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
									podert1 = Instantiate (podert, new Vector3 (transform.position.x - 1, transform.position.y + 3, 0), podertbase.transform.rotation) as GameObject;
									podert1.rigidbody2D.AddForce (new Vector2 (-500f, 0));
							}
					}

					// Incoming hits come from controlador4 flags: the special costs 2 within 3
					// units, a plain hit 1 within 2, and a low kick 6 within 2. While covering,
					// the special and the low kick stay pending. A plain hit is always consumed
					// and still shows the effect.
					if (dx < 3f && controlador4.especial && !cubrio) {
							animacion.SetBool ("noqueado", true);
							controlador4.especial = false;
							vida = vida - 2;
							vidaenemy.cadena = vida;
							if (!golpeefecto) {
									// The effect appears 4.5 units above the fighter at z -4.
									golper = Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 4.5f, -4), golpebase.transform.rotation) as GameObject;
									golpeefecto = true;
									golpedestruido = false;
							}		
					}
					if (dx < 2f && controlador4.golpe) {
							if (!cubrio) {
									animacion.SetBool ("golpeado", true);
									vida = vida - 1;
									vidaenemy.cadena = vida;
									
							}
							if (!golpeefecto) {
									golper = Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 4.5f, -4), golpebase.transform.rotation) as GameObject;
									golpeefecto = true;
									golpedestruido = false;
							}
							controlador4.golpe = false;
					}
					if (dx < 2f && controlador4.patadaabajo && !cubrio) {
							animacion.SetBool ("golpeado", true);
							vida = vida - 6;
							vidaenemy.cadena = vida;
							controlador4.patadaabajo = false;
							if (!golpeefecto) {
									golper = Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 4.5f, -4), golpebase.transform.rotation) as GameObject;
									golpeefecto = true;
									golpedestruido = false;
							}
					}
				}
				else
				{
					// victoria is set: every move is cleared and the win animation is held.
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
			}
		else
		{
			// Health is at or below zero: moves are cleared, mareado plays, and
			// controlador4.victoria is set. After five seconds in this branch, scene index 2 is
			// loaded.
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
			animacion.SetBool ("mareado", true);
			controlador4.victoria=true;
			Tiempo3=Tiempo3+1f*Time.deltaTime;
			if(Tiempo3>5f)
			{Application.LoadLevel(2);}
		}
	
	}
}
