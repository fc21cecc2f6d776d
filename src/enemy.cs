/*
 * Runs a computer-controlled fighter one frame at a time. Each Update reads static flags from
 * controlador1 or controladorx, whichever controlador1.evoluciono selects, and measures the
 * distance to the opponent object. From that it rolls random reactions and attacks, subtracts
 * damage from vida and copies vida into vidaenemy.cadena. Float timers advanced by Time.deltaTime
 * clear animator booleans, unlock the next decision and remove the hit effect. The enemy's state
 * is exposed through public static fields. Once vida falls to 700 or below, the animations are
 * cleared, the trans prefab is spawned and "balla" is destroyed; the controlador1 branch then
 * loads scene 2.
 */
using UnityEngine;

public class enemy: MonoBehaviour {

	/// <summary>
	/// Prefab spawned one unit above the enemy once vida is 700 or below.
	/// </summary>
	public GameObject trans;
	private Animator animacion;
	/// <summary>
	/// Opponent object. Start finds it by the name "warrior"; every frame of the evolved branch
	/// looks it up again as "warriorx". Its x becomes xg.
	/// </summary>
	private GameObject positionenemy;
	/// <summary>
	/// Hit-effect prefab spawned two units above the enemy at z -4 when it takes a hit; golpebase
	/// only lends its rotation.
	/// </summary>
	public GameObject golpe;
	public GameObject golpebase;
	/// <summary>
	/// podertbase only supplies the rotation used for spawned podert projectiles.
	/// </summary>
	public GameObject podertbase;
	public GameObject podert;
	/// <summary>
	/// Holds the one live hit effect so the Tiempo1 cycle can destroy it.
	/// </summary>
	private GameObject golper;
	private GameObject podert1;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	private GameObject ptrans;
	private GameObject dballa;
	/// <summary>
	/// Static copies of this object's position, refreshed each frame after the spacing push. The
	/// spacing checks at the top of the frame therefore use the previous frame's x.
	/// </summary>
	public static float y;
	public static float x=0;
	/// <summary>
	/// dx = x - xg is positive while the opponent is to the left. For example, x = 3 and xg = 0
	/// give dx = 3: inside the close range (&lt; 4), outside special range (&lt; 3) and outside
	/// punch range (&lt; 2).
	/// </summary>
	private float xg;
	private float dx;
	/// <summary>
	/// Tiempo unlocks a new close-range choice every second, Tiempo1 clears the hit effect every
	/// 0.5 s, Tiempo2 clears animations, and Tiempo3 only accumulates during the transformation.
	/// </summary>
	private float Tiempo;
	private float Tiempo1;
	private float Tiempo3;
	/// <summary>
	/// This flag pair keeps at most one hit effect alive: spawning sets golpeefecto and clears
	/// golpedestruido, and the Tiempo1 cleanup reverses both.
	/// </summary>
	private bool golpeefecto= false;
	private bool golpedestruido = true;
	/// <summary>
	/// Static so it can be raised from outside this class. When found true it is cleared and costs
	/// 40 vida.
	/// </summary>
	public static bool golpeadopoder = false;
	private float accion =0f;
	public static bool salto;
	/// <summary>
	/// While true, the opponent's especial, patadaabajo and the vida loss from golpe all skip this
	/// enemy. Tiempo2 clears it within about 0.2 s.
	/// </summary>
	public static bool cubrio = false;
	/// <summary>
	/// While true, no new podert projectile is launched. Tiempo clears it each second.
	/// </summary>
	private bool kameja = true;
	private float accion2;
	private float accion3;
	private float accion4;
	/// <summary>
	/// Start overwrites this with 1000, so the transformation at 700 or below comes after 300
	/// damage, e.g. 30 especial hits of 10.
	/// </summary>
	private int vida = 10000;
	/// <summary>
	/// Lets the close-range choice run at most once per Tiempo second. It is consumed even when the
	/// opponent's especial flag suppresses the roll.
	/// </summary>
	private bool terminado = true;
	private float Tiempo2;
	public static bool ataque = false;
	/// <summary>
	/// Set while walking forward; blocks the long-range projectile until Tiempo's next reset.
	/// </summary>
	private bool adelante = false;
	/// <summary>
	/// True while the opponent is within 2 units; it stops "camina" from being set.
	/// </summary>
	private bool limite = false;
	public static bool patadaabajo = false;
	public static bool victoria = false;
	/// <summary>
	/// After "atras" is picked, both decision branches are blocked until tiempoatras passes 1 s.
	/// </summary>
	private bool vaatras = false;
	private float tiempoatras = 0f;
	/// <summary>
	/// After a special, the controller's caido flag is raised only once tiempocaido exceeds 0.8 s.
	/// </summary>
	private bool concaido= false;
	private float tiempocaido= 0f;
	private float trespecial;
	public static bool transformacion=false;
	public static float posicionfinal;
	private bool movido=false;
	/// <summary>
	/// Makes the "balla" lookup and destroy happen once, even though the low-vida branch runs every
	/// frame.
	/// </summary>
	private bool balladestruida= false;
	public static bool evoluciono = false;


	// Use this for initialization
	void Start () {
		// Update dereferences animacion and positionenemy, so both must be found here first.
		animacion = GetComponent<Animator> ();
		positionenemy = GameObject.Find ("warrior");
		vida = 1000;
		animacion.SetBool ("nuevo", true);
	}
	// Update is called once per frame
	void Update () {
		// Picks which controller's flags drive this frame. The evolved branch reads controladorx;
		// the other branch is the same logic reading controlador1.
		if (controlador1.evoluciono == true) {
						positionenemy = GameObject.Find ("warriorx");
						// Pins the vertical position to -0.79 and z to 0 every frame.
						transform.position = new Vector3 (transform.position.x, -0.79f, 0f);
						if (vida > 700) {
								if (victoria == false) {

										// Spacing: within 2 units walking stops, and within 1 unit
										// the enemy is pushed 1 unit toward +x, away from the
										// opponent.
										if (x < xg + 2) {
												limite = true;
												animacion.SetBool ("camina", false);
										} else {
												limite = false;
										}
										if (x < xg + 1) {
												transform.position = new Vector3 (transform.position.x + 1, transform.position.y, 0f);
												limite = true;
										}

										// Reacts to the opponent's kameja. A roll below 0.3
										// covers; 0.4–0.8 jumps; 0.8–0.9 fires back if allowed.
										// Rolls of 0.3–0.4, at least 0.9, or 0.8–0.9 while kameja
										// is set leave the flag true, so it rolls again next
										// frame.
										if (controladorx.kameja == true) {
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
												if (accion >= 0.8f && accion < 0.9f && kameja == false) {
														animacion.SetBool ("kameja", true);
														kameja = true;
														// The projectile starts one unit up and gets a -500
														// x force, toward the opponent's side while dx is
														// positive.
														podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 1 , 0f), podertbase.transform.rotation);
														kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
														podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
														controladorx.kameja = false;
												}
										}
										// Delays the caido signal to the controller by 0.8 s after
										// a special was started.
										if (concaido == true) {
												tiempocaido = tiempocaido + 1f * Time.deltaTime;
												if (tiempocaido > 0.8f) {
														controladorx.caido = true;
														concaido = false;
														tiempocaido = 0f;
												}
										}

										// Power hit: one-shot flag, 40 damage, and the shared
										// display value is updated.
										if (golpeadopoder == true) {
												golpeadopoder = false;
												animacion.SetBool ("golpeado", true);
												vida = vida - 40;
												vidaenemy.cadena = vida;
										}

										tiempoatras = tiempoatras + 1f * Time.deltaTime;
										if (tiempoatras > 1f) {
												vaatras = false;
										}
										// Every 0.5 s the live hit effect, if any, is destroyed
										// and re-armed, so a new effect can only spawn after the
										// cycle.
										Tiempo1 = Tiempo1 + 1f * Time.deltaTime;
										if (Tiempo1 > 0.5f) {
												if (golpedestruido == false) {
														Destroy (golper);
														golpedestruido = true;
														golpeefecto = false;
												}
												Tiempo1 = 0f;
										}
										Tiempo2 = Tiempo2 + 1f * Time.deltaTime;
										// Tiempo2 resets to 0 as soon as it reaches 0.2, so in
										// practice every animation flag, cubrio and ataque are
										// cleared about every 0.2 s.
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
												Tiempo2 = 0f;
										}
										// Once per second this unlocks the next close-range choice
										// and clears the kameja, salto and adelante locks.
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
										// Clamps the enemy to x ≤ 6 after the spacing push.
										if (x > 6f) {
												transform.position = new Vector3 (6f, transform.position.y, 0f);
										}
										xg = positionenemy.transform.position.x;
										dx = x - xg;
										// Close-range table when dx < 4: ≤ 0.2 back off, 0.2–0.4
										// or 0.5–0.6 special (20% in total), 0.4–0.5 low kick,
										// 0.6–0.7 punch, 0.7–0.8 or above 0.9 kick, and 0.8–0.9
										// cover.
										if (dx < 4 && terminado == true && vaatras == false) {
												terminado = false;
												if (controladorx.especial == false) {
														accion3 = Random.value;
														if (accion3 <= 0.2) {
																animacion.SetBool ("atras", true);
																vaatras = true;
																tiempoatras = 0;
														}
														if (accion3 > 0.2 && accion3 <= 0.4) {
																animacion.SetBool ("especial", true);
																concaido = true;
																kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
																// Raises the controller's rigi flag together with
																// the special's visual effect.
																controladorx.rigi = true;
														}
														if (accion3 > 0.4 && accion3 <= 0.5) {
																animacion.SetBool ("patadaabajo", true);
																ataque = true;
																controladorx.golpesimple = true;
														}
														if (accion3 > 0.5 && accion3 <= 0.6) {
																animacion.SetBool ("especial", true);
																concaido = true;
																kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
																controladorx.rigi = true;
														}
														if (accion3 > 0.6 && accion3 <= 0.7) {
																animacion.SetBool ("puño", true);
																ataque = true;
																controladorx.golpesimple = true;
														}
														if (accion3 > 0.7 && accion3 <= 0.8) {
																animacion.SetBool ("patada", true);
																ataque = true;
																controladorx.golpesimple = true;
														}
														if (accion3 > 0.8 && accion3 <= 0.9) {
																animacion.SetBool ("cubrir", true);
																cubrio = true;
														}
														if (accion3 > 0.9 && accion3 <= 1f) {
																animacion.SetBool ("patada", true);
																ataque = true;
																controladorx.golpesimple = true;
														}
												}
										}
										// Long-range branch for dx > 4; dx exactly 4 takes neither
										// branch. Below 0.4 walks if not limited, 0.4–0.7 stops,
										// 0.7–0.9 fires a projectile, and above 0.9 does nothing.
										if (dx > 4 && vaatras == false) {
												accion4 = Random.value;
												if (accion4 < 0.4f && kameja == false && limite == false) {
														animacion.SetBool ("camina", true);
														adelante = true;
												}
												if (accion4 >= 0.4f && accion4 < 0.7f) {
														animacion.SetBool ("camina", false);	
														animacion.SetBool ("kameja", false);
												}
												if (accion4 >= 0.7f && accion4 <= 0.9f && kameja == false && adelante == false) {
														animacion.SetBool ("kameja", true);
														kameja = true;
														kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
														podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 2, 0f), podertbase.transform.rotation);
														podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
												}
										}
										// The opponent's especial within 3 units costs 10 vida
										// unless covering. Only then is the flag cleared;
										// otherwise it stays set for later frames.
										if (dx < 3 && controladorx.especial == true && cubrio == false) {
												animacion.SetBool ("noqueado", true);
												controladorx.especial = false;
												vida = vida - 10;
												vidaenemy.cadena = vida;
												if (golpeefecto == false) {
														golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
														golpeefecto = true;
														golpedestruido = false;
												}
										}
										// A golpe within 2 units costs 1 vida unless covering. The
										// hit effect still spawns and the flag is cleared either
										// way.
										if (dx < 2 && controladorx.golpe == true) {
												if (cubrio == false) {
														animacion.SetBool ("golpeado", true);
														vida = vida - 1;
														vidaenemy.cadena = vida;
												}
												if (golpeefecto == false) {
														golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
														golpeefecto = true;
														golpedestruido = false;
												}
												controladorx.golpe = false;
										}
										// A low kick within 2 units costs 6 vida unless covering.
										// The flag is only cleared when it lands.
										if (dx < 2 && controladorx.patadaabajo == true && cubrio == false) {
												animacion.SetBool ("golpeado", true);
												vida = vida - 6;
												vidaenemy.cadena = vida;
												controladorx.patadaabajo = false;
												if (golpeefecto == false) {
														golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
														golpeefecto = true;
														golpedestruido = false;
												}								
										}

								} else {
										// Victory state: all action flags are cleared and "win" is
										// held every frame.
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
								// Low-vida state in the evolved branch. It repeats every frame, so
								// Tiempo3 keeps growing and posicionfinal follows the current x.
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
								Tiempo3 = Tiempo3 + 1f * Time.deltaTime;
								transformacion = true;
								posicionfinal = transform.position.x;
								ptrans = (GameObject)Instantiate (trans, new Vector3 (transform.position.x, transform.position.y + 1, 0f), podertbase.transform.rotation);
								if (balladestruida == false) {
										// Destroys the first object named "balla" that exists at
										// that moment.
										dballa = GameObject.Find ("balla");
										Destroy (dballa);
										balladestruida = true;
								}
						
						}



		}else {
				// Same sequence as the evolved branch, but reading and clearing controlador1's
				// flags.
				transform.position = new Vector3 (transform.position.x, -0.79f, 0f);
		if (vida > 700) {
			if (victoria == false) {
						
				if (x < xg + 2) {
					limite = true;
					animacion.SetBool ("camina", false);
				} else {
					limite = false;
				}
				if (x < xg + 1) {
					transform.position = new Vector3 (transform.position.x + 1, transform.position.y, 0f);
					limite = true;
				}
				
				// Same reaction table to the opponent's kameja; the flag is cleared only on the
				// cover, jump or counter-fire outcomes.
				if (controlador1.kameja == true) {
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
					if (accion >= 0.8f && accion < 0.9f && kameja == false) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 1 , 0f), podertbase.transform.rotation);
						kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
						controlador1.kameja = false;
					}
				}
				// caido is raised on controlador1 0.8 s after a special.
				if (concaido == true) {
					tiempocaido = tiempocaido + 1f * Time.deltaTime;
					if (tiempocaido > 0.8f) {
						controlador1.caido = true;
						concaido = false;
						tiempocaido = 0f;
					}
				}
				
				if (golpeadopoder == true) {
					golpeadopoder = false;
					animacion.SetBool ("golpeado", true);
					vida = vida - 40;
					vidaenemy.cadena = vida;
				}
				
				tiempoatras = tiempoatras + 1f * Time.deltaTime;
				if (tiempoatras > 1f) {
					vaatras = false;
				}
				Tiempo1 = Tiempo1 + 1f * Time.deltaTime;
				if (Tiempo1 > 0.5f) {
					if (golpedestruido == false) {
						Destroy (golper);
						golpedestruido = true;
						golpeefecto = false;
					}
					Tiempo1 = 0f;
				}
				Tiempo2 = Tiempo2 + 1f * Time.deltaTime;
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
					Tiempo2 = 0f;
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
					transform.position = new Vector3 (6f, transform.position.y, 0f);
				}
				xg = positionenemy.transform.position.x;
				dx = x - xg;
				// Same close-range table, gated by controlador1.especial.
				if (dx < 4 && terminado == true && vaatras == false) {
					terminado = false;
					if (controlador1.especial == false) {
						accion3 = Random.value;
						if (accion3 <= 0.2) {
							animacion.SetBool ("atras", true);
							vaatras = true;
							tiempoatras = 0;
						}
						if (accion3 > 0.2 && accion3 <= 0.4) {
							animacion.SetBool ("especial", true);
							concaido = true;
							kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
							controlador1.rigi = true;
						}
						if (accion3 > 0.4 && accion3 <= 0.5) {
							animacion.SetBool ("patadaabajo", true);
							ataque = true;
							controlador1.golpesimple = true;
						}
						if (accion3 > 0.5 && accion3 <= 0.6) {
							animacion.SetBool ("especial", true);
							concaido = true;
							kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
							controlador1.rigi = true;
						}
						if (accion3 > 0.6 && accion3 <= 0.7) {
							animacion.SetBool ("puño", true);
							ataque = true;
							controlador1.golpesimple = true;
						}
						if (accion3 > 0.7 && accion3 <= 0.8) {
							animacion.SetBool ("patada", true);
							ataque = true;
							controlador1.golpesimple = true;
						}
						if (accion3 > 0.8 && accion3 <= 0.9) {
							animacion.SetBool ("cubrir", true);
							cubrio = true;
						}
						if (accion3 > 0.9 && accion3 <= 1f) {
							animacion.SetBool ("patada", true);
							ataque = true;
							controlador1.golpesimple = true;
						}
					}
				}
				// Same long-range table. A walk, or a projectile still marked by kameja, prevents
				// firing until the next one-second reset.
				if (dx > 4 && vaatras == false) {
					accion4 = Random.value;
					if (accion4 < 0.4f && kameja == false && limite == false) {
						animacion.SetBool ("camina", true);
						adelante = true;
					}
					if (accion4 >= 0.4f && accion4 < 0.7f) {
						animacion.SetBool ("camina", false);	
						animacion.SetBool ("kameja", false);
					}
					if (accion4 >= 0.7f && accion4 <= 0.9f && kameja == false && adelante == false) {
						animacion.SetBool ("kameja", true);
						kameja = true;
						kamejaef = (GameObject)Instantiate (efectokameja, new Vector3 (transform.position.x, transform.position.y, 0f), golpebase.transform.rotation);
						podert1 = (GameObject)Instantiate (podert, new Vector3 (transform.position.x, transform.position.y + 2, 0f), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce (new Vector2 (-500, 0));
					}
				}
				// A 10-vida especial hit from controlador1 within 3 units unless covering.
				if (dx < 3 && controlador1.especial == true && cubrio == false) {
					animacion.SetBool ("noqueado", true);
					controlador1.especial = false;
					vida = vida - 10;
					vidaenemy.cadena = vida;
					if (golpeefecto == false) {
						golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
					}
				}
				if (dx < 2 && controlador1.golpe == true) {
					if (cubrio == false) {
						animacion.SetBool ("golpeado", true);
						vida = vida - 1;
						vidaenemy.cadena = vida;
					}
					if (golpeefecto == false) {
						golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
					}
					controlador1.golpe = false;
				}
				if (dx < 2 && controlador1.patadaabajo == true && cubrio == false) {
					animacion.SetBool ("golpeado", true);
					vida = vida - 6;
					vidaenemy.cadena = vida;
					controlador1.patadaabajo = false;
					if (golpeefecto == false) {
						golper = (GameObject)Instantiate (golpe, new Vector3 (transform.position.x, transform.position.y + 2, -4f), golpebase.transform.rotation);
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
			// Low-vida state reached from the controlador1 branch: animations are cleared and
			// evoluciono is published.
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
			evoluciono = true;
			Tiempo3 = Tiempo3 + 1f * Time.deltaTime;
			transformacion = true;
			posicionfinal = transform.position.x;
			ptrans = (GameObject)Instantiate (trans, new Vector3 (transform.position.x, transform.position.y + 1, 0f), podertbase.transform.rotation);
			if (balladestruida == false) {
				dballa = GameObject.Find ("balla");
				Destroy (dballa);
				balladestruida = true;
			}
			// Loads the scene at build index 2.
			Application.LoadLevel(2);
			
		}
		}
	}
}
