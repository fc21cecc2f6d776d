/*
 * Runs a touch-controlled fighter: each frame it clamps its position, hit-tests on-screen buttons
 * through their BoxCollider2D, sets Animator booleans, and subtracts damage that other scripts
 * signal through public static flags. Health goes to vidacontroles.cadena and energy to
 * energia1.cadena. Several Time.deltaTime timers work together: a 0.2 s one clears every animation
 * flag and reopens input, a 1 s one clears the shared action and hit flags, and shorter delays
 * turn a started animation into a flag. At zero health it plays the dazed animation, sets
 * enemyt.victoria and loads scene 1 after 5 s. While victoria is set it plays the win animation
 * instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlador1 : MonoBehaviour {
	
	/// <summary>
	/// Energy gained from the ataquee button, 300 per accepted press. The poder button spends 1000
	/// of it, and evolucion needs more than 5000 but spends none.
	/// </summary>
	private float energia;

	/// <summary>
	/// Written from transform.position at the top of every Update so other scripts can read the
	/// fighter's position.
	/// </summary>
	public static float x = 0; 
	private GameObject positionenemy; 
	private GameObject poder1;
	private GameObject kamejaki;
	private GameObject especialki;
	private GameObject psespada;
	private GameObject psespada2;
	private GameObject especialki2;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	
	public GameObject egolper;
	public GameObject egolperbase;
	private GameObject egolpe;
	private GameObject dballa;
	public GameObject balla;
	public GameObject sespada;
	public GameObject sespada2;
	public GameObject ki2;
	
	public GameObject botonevolucion;
	public GameObject botonenergia;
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
	
	private BoxCollider2D presionoenergia;
	private BoxCollider2D presionocubrir;
	private BoxCollider2D presionocaminar;
	private BoxCollider2D presionosaltar;
	private BoxCollider2D presionoatras;
	private BoxCollider2D presionopatadabajo;
	private BoxCollider2D presionobloquear;
	private BoxCollider2D presionopuño;
	private BoxCollider2D presionoataquee;
	private BoxCollider2D presionopoder;
	private BoxCollider2D presionoevolucion;
	
	/// <summary>
	/// Shared action flags. The 1 s Tiempo timer in Update clears them together with the incoming
	/// hit flags golpeadopoder, caido and golpesimple.
	/// </summary>
	public static bool golpe;
	public static bool patadaabajo;
	
	private Animator animacion;
	private bool cubrir;
	public static bool salto;
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	private float Tiempo3;
	public static bool golpesimple;
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
/// <summary>
/// Blocks a second power shot until the 1 s reset clears it.
/// </summary>
public static bool kameja1;
	/// <summary>
	/// Limits button reading to once per 0.2 s Tiempo1 window, so a held touch registers about five
	/// times a second.
	/// </summary>
	private bool tocada;
	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;

	/// <summary>
	/// When set by another script, the next Update forces the gkameja animation, clears the others
	/// and resets the flag.
	/// </summary>
	public static bool rigi;
	private float k;
	/// <summary>
	/// Stops the ki2 effect from spawning more than once between the 1 s resets from Tiempo8.
	/// </summary>
	private bool kicargado;

	private float Tiempo8;
	private float tiemporigi;

	public static bool evoluciono;
	private bool balladestruida;

	public static float posicionfinal;



	/// <summary>
	/// Start overwrites this with 700.
	/// </summary>
	private int vida = 1000;
	
	// Use this for initialization
	void Start () {
		vida = 700;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar =botoncaminar.GetComponent<BoxCollider2D> ();
		presionoevolucion = botonevolucion.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
		// An object named "demon" must exist, because Update reads its position every frame while
		// alive.
		positionenemy = GameObject.Find ("demon");
		animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		}
	private void Update () {
		x = transform.position.x;
		// Past x 5.5 the fighter snaps back to x 5.
		if (x > 5.5f) {
			transform.position = new Vector3 (5f, transform.position.y, 0);
		}
		if(rigi){
			animacion.SetBool("gkameja",true);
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
			animacion.SetBool("gkameja",true);
			rigi=false;

		}
			// Vertical position is pinned to -0.79 every frame, cancelling any vertical motion.
			transform.position=new Vector3(transform.position.x,-0.79f,0);
		// One second after the cubrir button starts the especial animation, this raises the
		// especial flag.
		if(vaespecial){
			tiempoespe=tiempoespe+1*Time.deltaTime;
			if(tiempoespe>1f){
				especial=true;
				vaespecial=false;
				tiempoespe=0f;
			}
		}
		// A knockdown blocks punch, kick and attack input for 1.5 s.
		if(animacaido){
			tiempocaido=tiempocaido+1*Time.deltaTime;
			if(tiempocaido>1.5f){
				animacaido=false;
				tiempocaido=0f;
			}
		}
		// Half a second after a punch starts, patadaabajo is raised.
		if(animapatada){
			tiempopatada=tiempopatada+1f*Time.deltaTime;
			if(tiempopatada>.5f){
				patadaabajo=true;
				tiempopatada=0f;
				animapatada=false;
			}
		}
		Tiempo8 = Tiempo8 + 1 * Time.deltaTime;
		if (Tiempo8 > 1) {
			kicargado = false;
			Tiempo8 = 0;
		}
		// Every 0.2 s the hit effect is destroyed once, all animation flags are dropped, and
		// tocada is cleared so input is read again.
		Tiempo1=Tiempo1+1f*Time.deltaTime;
		if(Tiempo1>.2f){
			if(!golpedestruido){
				Destroy(egolpe);	
				golpedestruido=true;
				golpeefecto=false;
			}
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
			animacion.SetBool("gkameja",false);
			tocada=false;
			Tiempo1=0f;
		}
		if(vida>0){
			
			if(victoria==false){
				
			y = transform.position.y;
				
			xg = positionenemy.transform.position.x;
			dx = xg-x;
			// Keeps the fighter at least 0.5 left of the enemy. With enemy x 2 and own x 1.7, it
			// is pushed to 1.2.
			if (x > xg-.5f) {
			transform.position = new Vector3 (transform.position.x-.5f, transform.position.y, 0);
			}
			if (x < -6f) {
			transform.position = new Vector3 (-5f, transform.position.y, 0);
				}
			tocandopantalla();
			// Blocking (cubrio) cancels damage. Each hit type doubles while enemyt.transformado:
			// power 5 or 10, knockdown 7 or 14, simple 3 or 6.
			if(golpeadopoder && cubrio==false){
				animacion.SetBool("golpeado",true);
				golpeadopoder=false;
				vida=vida-5;
					if(enemyt.transformado){
						vida=vida-5;
					}
				vidacontroles.cadena=vida;
					}
			
			if(caido && cubrio==false){
				animacion.SetBool("noqueado",true);
				animacaido=true;
				vida=vida-7;
					if(enemyt.transformado){
						vida=vida-7;
					}
				vidacontroles.cadena=vida;
				caido=false;
				// Spawns only one hit effect at a time, offset 0.5 right and 2 up. The 0.2 s timer
				// destroys it.
				if(!golpeefecto){
					egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2f,-6f),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
						}
			}
			
			if(golpesimple && cubrio==false){
				animacion.SetBool("golpeado",true);
				vida=vida-3;
					if(enemyt.transformado){
						vida=vida-3;
					}
				vidacontroles.cadena=vida;
				caido=false;
				golpesimple=false;
					if(!golpeefecto){
						egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+.5f,transform.position.y+2f,-6f),egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
					}
				

			
			// Every second all shared flags reset, so a block lasts until the next tick, which can
			// be anywhere from 0 to 1 s away.
			Tiempo=Tiempo+1f*Time.deltaTime;
			if(Tiempo>=1f){
				Tiempo=0f;
				golpe=false;
				patadaabajo=false;
				cubrir=false;
				kameja1=false;
				especial=false;
				cubrio=false;
				salto=false;
				golpesimple=false;
				caido=false;
				golpeadopoder=false;
			}
				
					}
			else{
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
		else{
			
			// Defeat: the other flags are cleared, the dazed animation plays, and after 5 s scene
			// index 1 loads.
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
			enemyt.victoria=true;
			Tiempo3=Tiempo3+1f*Time.deltaTime;
			
			if(Tiempo3>5f){
				Application.LoadLevel(1);
			}
		}
	}
	
	/// <summary>
	/// Counts touches that are still active. If any exist or the mouse was just pressed, it tests
	/// the single point from Input.mousePosition against each button collider. Several buttons can
	/// fire in one call.
	/// </summary>
	public void tocandopantalla(){
		if(tocada==false){
			
		
		int toques=0;
		foreach (Touch touch in Input.touches) {
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled ){
				toques++;
			}	
		}
		
		if (toques > 0 || Input.GetMouseButtonDown(0)){
		    Vector3 vec =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 worldPoint = new Vector2(vec.x,vec.y );
			bool presionadocubrir = presionocubrir.OverlapPoint(worldPoint);
			bool presionadocaminar = presionocaminar.OverlapPoint(worldPoint);
			bool presionadoevolucion = presionoevolucion.OverlapPoint(worldPoint);
			bool presionadoatras = presionoatras.OverlapPoint (worldPoint);
			bool presionadopatadabajo = presionopatadabajo.OverlapPoint (worldPoint);
			bool presionadobloquear = presionobloquear.OverlapPoint (worldPoint);
			bool presionadopuño = presionopuño.OverlapPoint (worldPoint);
			bool presionadoataque = presionoataquee.OverlapPoint(worldPoint);
			bool presionadopoder = presionopoder.OverlapPoint(worldPoint);
			bool presionadoenergia = presionoenergia.OverlapPoint(worldPoint);
			// Each energia press spawns the kamejaes effect at the fighter's position.
			if(presionadoenergia){
				kamejaki=(GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0f),poderbase.transform.rotation);

			}
			
			// The cubrir button starts the especial animation, and vaespecial raises the especial
			// flag 1 s later.
			if (presionadocubrir && golpe==false){
				animacion.SetBool("especial",true);
				vaespecial=true;
				
					}
			if (presionadocaminar){
				animacion.SetBool("camina",true);
					}


			
			if (presionadoatras){
				
				animacion.SetBool("atras",true);
				if (x < -6f) {
				transform.position = new Vector3 (-6f, transform.position.y, 0);
					}
					}
			if (presionadopatadabajo && animacaido==false && patadaabajo==false){
				animacion.SetBool("patadaabajo",true);
				patadaabajo=true;
					}
			if(presionadobloquear){
				animacion.SetBool("cubrir",true);
				cubrir=true;
				cubrio=true;
					}
			if(presionadopuño && animacaido==false  && golpe==false){
				animacion.SetBool("puño",true);
				animapatada=true;
					}
			// Without a cap, four accepted presses give 1200 energy, which is enough for one power
			// shot (more than 1000).
			if(presionadoataque && animacaido==false){
					if(kicargado==false){
						especialki2=(GameObject)Instantiate(ki2,new Vector3(transform.position.x,transform.position.y,0f),poderbase.transform.rotation);
					}
				energia = energia+300f;
				energia1.cadena=this.energia;
				kicargado=true;
					}

			// Needs strictly more than 1000 energy. It spends 1000, spawns the effect and the
			// projectile 2 up, and pushes the projectile right with force 100.
			if(presionadopoder && animacaido==false  && energia>1000f && kameja1==false){
				animacion.SetBool("kameja",true);
				kameja1=true;
				kamejaki=(GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0f),poderbase.transform.rotation);
				poder1=(GameObject)Instantiate(poderk,new Vector3(transform.position.x,transform.position.y+2f,0f),poderbase.transform.rotation);
				poder1.rigidbody2D.AddForce(new Vector2(100f,0f));
				this.energia=this.energia-1000f;
				energia1.cadena=this.energia;
					
					}		

			// Sets evoluciono and records posicionfinal for other scripts. The "ballac" object is
			// destroyed only the first time.
			if(presionadoevolucion && animacaido==false  && energia>5000f){
				
				evoluciono=true;
				
				Tiempo3=Tiempo3+1f*Time.deltaTime;
				posicionfinal=transform.position.x;
				
				if(balladestruida==false){
					dballa=GameObject.Find("ballac");
					Destroy(dballa);
					balladestruida=true;
				
				}
				
					}
			
			// Input stays closed until the 0.2 s timer clears tocada.
			tocada=true;
		}
			}
		}
}
