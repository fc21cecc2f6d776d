/*
 * Drives a touch-controlled fighter whose enemy is the object named "enemy". Every frame it pins
 * the fighter at height -0.79, runs timers for delayed actions and a 0.2-second animation pulse,
 * and maps at most one press per pulse onto button colliders. Static hit flags raised elsewhere
 * cost 5, 7 or 3 health unless cubrio is set, and the result is copied to vidacontroles.cadena. A
 * one-second cycle clears the shared static flags. At zero health it shows "mareado", sets
 * enemy31.victoria and loads scene 1 after five seconds; while victoria is set it shows "win".
 */
using UnityEngine;

public class controlador31 : MonoBehaviour {
	GameObject positionenemy;
	GameObject poder1;
	GameObject kamejaki;
	GameObject especialki;
    GameObject psespada;
    GameObject psespada2;
	/// <summary>
	/// Public static position, refreshed in Update only while vida is above zero and victoria is
	/// false.
	/// </summary>
	public static float x = 0f;
	public static float y;
	float xg;
	float dx;
	float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
    public GameObject sespada;
    public GameObject sespada2;
    GameObject egolpe;
	public GameObject balla;
	public GameObject botonenergia;
    public GameObject especiales;
	public GameObject kamejaes;
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	public GameObject poderk;
	public GameObject poderbase;
	BoxCollider2D presionoenergia;
	BoxCollider2D presionocubrir;
	BoxCollider2D presionocaminar;
	BoxCollider2D presionosaltar;
	BoxCollider2D presionoatras;
	BoxCollider2D presionopatadabajo;
	BoxCollider2D presionobloquear;
	BoxCollider2D presionopuño;
	BoxCollider2D presionoataquee;
	BoxCollider2D presionopoder;
	/// <summary>
	/// While the fighter is alive and victoria is false, the one-second cycle in Update clears all
	/// of these except kameja and victoria.
	/// </summary>
	public static bool golpe;
	public static bool patadaabajo;
	Animator animacion;
	bool cubrir;
	public static bool salto;
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	float Tiempo3;
	/// <summary>
	/// Start replaces this with 700, so a round begins at 700.
	/// </summary>
	int vida = 1000;
	public static bool golpesimple;
	/// <summary>
	/// These track the single hit effect in egolpe from spawn until the 0.2-second tick destroys
	/// it.
	/// </summary>
	bool golpeefecto;
	bool golpedestruido;
	float Tiempo1;
	public static bool kameja1;
	/// <summary>
	/// Latch allowing one handled press per 0.2-second window.
	/// </summary>
	bool tocada;
	/// <summary>
	/// animapatada raises patadaabajo after 0.5 s, animacaido disables most attacks for 1.5 s, and
	/// vaespecial raises especial after 1 s.
	/// </summary>
	bool animapatada;
	float tiempopatada;
	bool animacaido;
	float tiempocaido;
	bool vaespecial;
	float tiempoespe;

	/// <summary>
	/// Caches the button colliders and the Animator. GameObject.Find returns null if no active
	/// object is named "enemy", and Update reads that object's x every frame.
	/// </summary>
	void Start () {
		vida = 700;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		positionenemy = GameObject.Find ("enemy");
		animacion = GetComponent<Animator>();
        animacion.SetBool("nuevo",true);
    }

	// Update is called once per frame
	void Update () {
		// Only x is free; y is forced to -0.79 and z to 0 each frame.
		transform.position = new Vector3(transform.position.x,-0.79f,0.0f);
        if (vaespecial)
        {
            // Seconds, not frames. At 30 fps about 30 frames pass before this exceeds 1.
            tiempoespe = tiempoespe + 1 * Time.deltaTime;
            if (tiempoespe > 1)
            {
                especial = true;
                vaespecial = false;
                tiempoespe = 0;
            }
        }
        if (animacaido)
        {
            tiempocaido = tiempocaido + 1 * Time.deltaTime;
            if (tiempocaido > 1.5f)
            {
                animacaido = false;
                tiempocaido = 0;
            }
        }
        if (animapatada)
        {
            tiempopatada = tiempopatada + 1 * Time.deltaTime;
            if (tiempopatada > 0.5f)
            {
                patadaabajo = true;
                tiempopatada = 0f;
                animapatada = false;
            }
        }
        // Every 0.2 s this clears the action bools and releases tocada, so each accepted press
        // animates for one short window.
        Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
        if (Tiempo1 > 0.2f)
        {
            if (!golpedestruido)
            {
                Destroy(egolpe);
                golpedestruido = true;
                golpeefecto = false;
            }
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("brincar", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
			tocada = false;
			Tiempo1 = 0;
		}
		// Fighting, the win pose, or the dizzy pose once vida is zero or below.
		if (vida > 0) {
			if (!victoria) {
				x = transform.position.x;
				y = transform.position.y;
				xg = positionenemy.transform.position.x;
				dx = xg - x;
				// Keeps at least 0.5 units left of the enemy. With x = 1 and enemy x = 1.2, 1 >
				// 0.7, so x becomes 0.5.
				if(x > xg-0.5f){
					transform.position = new Vector3(transform.position.x - 0.5f,transform.position.y,0);
				}
				// Crossing -6 snaps the fighter back to -5.
				if (x < -6) {
					transform.position = new Vector3 (-5, transform.position.y, 0);
				}
				tocandopantalla();
				// Blocking sets cubrio, which skips all three hits. A golpesimple hit at 700
				// leaves 697.
				if (golpeadopoder && !cubrio) {
					animacion.SetBool ("golpeado", true);
					golpeadopoder = false;
					vida = vida - 5;
					vidacontroles.cadena = vida;
				}
				if (caido && !cubrio) {
					animacion.SetBool ("noqueado", true);
                    // Starts the 1.5-second window in which the attack buttons checked against
                    // animacaido are ignored.
                    animacaido = true;
					vida = vida - 7;
					vidacontroles.cadena = vida;
					caido = false;
					if (!golpeefecto)
					{
						// One effect at a time, 0.5 right and 2 up at z = -6; the 0.2-second tick
						// removes it.
						egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2, -6), egolperbase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
					}
                    
				}
				if (golpesimple && !cubrio) {
					animacion.SetBool ("golpeado", true);
					vida = vida - 3;
					vidacontroles.cadena = vida;
					caido = false;
					golpesimple = false;
					if (!golpeefecto)
					{
						egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2, -6), egolperbase.transform.rotation);
						golpeefecto = true;
						golpedestruido = false;
					}

				}
				// Clears the shared flags once per second, so guards like golpe, patadaabajo and
				// kameja1 permit each move roughly once per second.
				Tiempo = Tiempo + 1 * Time.deltaTime;
				if (Tiempo >= 1) {
					Tiempo = 0;
					golpe = false;
					patadaabajo = false;
					cubrir = false;
					kameja1 = false;
					especial = false;
					cubrio = false;
					salto = false;
					golpesimple = false;
					caido = false;
					golpeadopoder = false;

				}
			} 
			else {
				animacion.SetBool("patada",false);
				animacion.SetBool("evento",false);
				animacion.SetBool("camina",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("patadaabajo",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("win",true);
			}
		} 
		else {
			animacion.SetBool("patada",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("brincar",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("mareado",true);
			enemy31.victoria = true;
			// Counts only while down; beyond 5 seconds scene index 1 is loaded.
			Tiempo3 = Tiempo3 + (1 * Time.deltaTime);
			if (Tiempo3 > 5) {
				Application.LoadLevel (1);
			}
		}
	}
	/// <summary>
	/// Any live touch, or a left mouse press this frame, turns Input.mousePosition into a world
	/// point. Every button collider is then tested separately, so overlapping buttons can all fire.
	/// </summary>
	public void tocandopantalla(){
		if (!tocada) {
			int i = 0;
			foreach (Touch toque in Input.touches) {
				if (toque.phase != TouchPhase.Ended && toque.phase != TouchPhase.Canceled) {
					i++;
				}
			}	
			if (i > 0 || Input.GetMouseButtonDown (0)) {
				Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Vector2 touchPos = new Vector2 (wp.x, wp.y);
				bool presionadocubrir = presionocubrir.OverlapPoint (touchPos);
				bool presionadocaminar = presionocaminar.OverlapPoint (touchPos);
				bool presionadoatras = presionoatras.OverlapPoint (touchPos);
				bool presionadopatadabajo = presionopatadabajo.OverlapPoint (touchPos);
				bool presionadobloquear = presionobloquear.OverlapPoint (touchPos);
				bool presionadopuño = presionopuño.OverlapPoint (touchPos);
				bool presionadoataque = presionoataquee.OverlapPoint (touchPos);
				bool presionadopoder = presionopoder.OverlapPoint (touchPos);
				bool presionadoenergia = presionoenergia.OverlapPoint (touchPos);
				// Unguarded, so each accepted press adds another kamejaes at the fighter.
				if (presionadoenergia) {
					kamejaki = (GameObject)Instantiate(kamejaes ,new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation);
				}
				// The botoncubrir button plays "patada" and sets golpe, which then blocks puño and
				// ataque until the one-second reset.
				if (presionadocubrir) {
					if (!golpe&&!animacaido) {
						animacion.SetBool ("patada", true);
						golpe = true;
					}
				}
				if (presionadocaminar) {
					animacion.SetBool("camina",true);
					}
				if (presionadoatras) {
					animacion.SetBool ("atras", true);
					// Compares the x read at the start of this frame.
					if(x < -6){
						transform.position = new Vector3(-6,transform.position.y,0);
					}
				}
				// Self-guarded by patadaabajo, which puño can also raise after 0.5 s.
				if (presionadopatadabajo&&!animacaido&&!patadaabajo) {
					animacion.SetBool ("patadaabajo", true);
					patadaabajo = true;
				}
				// cubrio blocks all damage in Update until the one-second reset.
				if (presionadobloquear) {
					animacion.SetBool ("cubrir", true);
					cubrir = true;
					cubrio = true;
				}
				// Starts the 0.5-second timer that raises patadaabajo.
				if (presionadopuño&&!animacaido&&!golpe) {
						animacion.SetBool ("puño", true);
					    animapatada = true;
					}
                if (presionadoataque&&!animacaido&&!golpe)
                {
                    animacion.SetBool("especial", true);
                    // Spawns 5 units above this fighter's height at the enemy's x; especial is
                    // raised a second later.
                    especialki = (GameObject)Instantiate(especiales, new Vector3(xg, transform.position.y+5, 0f), poderbase.transform.rotation);
                    vaespecial = true;
                }
				// Once per cycle through kameja1. The poderk projectile starts 2 right and 3 up
				// and is pushed along +x with a force of 500.
				if (presionadopoder&&!animacaido&&!kameja1) {
					animacion.SetBool ("kameja",true);
					kameja1 = true;
					kamejaki = (GameObject)Instantiate(kamejaes ,new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation);
					poder1 = (GameObject)Instantiate(poderk, new Vector3(transform.position.x +2, transform.position.y +3, 0f), poderbase.transform.rotation);
					poder1.rigidbody2D.AddForce(new Vector2(500f, 0));
				}
				// Only a detected press closes the window, so idle frames leave input open.
				tocada = true;
            }
        }
	}
}
