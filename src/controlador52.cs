/*
 * Runs a touch-controlled fighter every frame. Each frame it pins the character's height, reads
 * on-screen buttons through their 2D colliders, starts animations and spawns effects, and
 * subtracts health when static hit flags raised elsewhere are set. Start must run first, because
 * it caches the button colliders, the Animator and the opponent named "enemy4". Two timers run
 * side by side: a 0.2 second tick re-enables input and resets the animator bools, and a 1 second
 * tick clears the static flags. At zero health it holds a dazed pose and marks the opponent's
 * victory. Five seconds later it loads scene index 2.
 */
using UnityEngine;

public class controlador52 : MonoBehaviour {
	
	private GameObject positionenemy;
	private GameObject poder1;
	private GameObject kamejaki;
	private GameObject especialki;
	private GameObject psespada;
	private GameObject psespada2;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
	public GameObject sespada;
	public GameObject sespada2;
	private GameObject egolpe;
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
	public static bool kameja1;
	private bool tocada;
	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	/// <summary>
	/// The 1000 never takes effect, because Start sets 700 before the first Update.
	/// </summary>
	private int vida = 1000;
	public static float x = 0;
	
	void Start () {
		// With the damage values used in Update, 700 absorbs 100 knockdowns at 7 each, or 233
		// simple hits at 3 each, leaving 1 point.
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
		// Update reads this object's x every live frame, so if no object is named "enemy4", Find
		// returns null and that read throws.
		positionenemy=GameObject.Find ("enemy4");
		animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Sets y to -0.79 and z to 0 every frame, so only x can change.
		transform.position=new Vector3(transform.position.x,-0.79f,0);
		
		if (vaespecial){
			tiempoespe=tiempoespe+1*Time.deltaTime;
			if (tiempoespe>1){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		
		// Holds animacaido for 1.5 seconds after a knockdown. Meanwhile the kick, low kick, punch,
		// special and power buttons are ignored, but block, walk, back and energy still work.
		if (animacaido){
			tiempocaido=tiempocaido+1*Time.deltaTime;
			if (tiempocaido>1.5){
				animacaido=false;
				tiempocaido=0;
			}
		}
		
		// Half a second after the punch button, the static patadaabajo flag is raised. This also
		// blocks the low kick until the 1 second tick clears it.
		if (animapatada){
			tiempopatada=tiempopatada+1*Time.deltaTime;
			if (tiempopatada>0.5){
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}
		}
		
		// At 60 fps this fires about every 13 frames (13 × 1/60 ≈ 0.217). It destroys the current
		// hit effect once, clears every action bool so animations play in short pulses, and clears
		// tocada so input can be read again.
		Tiempo1=Tiempo1+1*Time.deltaTime;
		if (Tiempo1>0.2){
			if (!golpedestruido){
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
			tocada=false;
			Tiempo1=0;
		}
				// Three states follow: alive and fighting, alive after victoria is set, and out of
				// health.
				if (vida>0){
					if (!victoria){
						
						x=transform.position.x;
						y=transform.position.y;
						xg=positionenemy.transform.position.x;
						dx=xg-x;
						// Keeps the fighter at least 0.5 left of the opponent, stepping back 0.5
						// per frame. With the opponent at 2 and x at 1.7: 1.7 > 1.5, so x becomes
						// 1.2. Past -6 on the left, the fighter snaps to -5.
						if (x>xg-0.5){
							transform.position=new Vector3(transform.position.x-0.5f,transform.position.y,0);
						}
						if (x<-6){
							transform.position=new Vector3(-5,transform.position.y,0);
						}
						tocandopantalla();
						
						// Power hits cost 5, knockdowns 7 and simple hits 3, and each new health
						// value is copied to vidacontroles.cadena. tocandopantalla runs first, so
						// a block pressed on the same frame as a hit still stops it. A flag raised
						// while blocking is dropped at the 1 second tick, together with cubrio.
						if (golpeadopoder && !cubrio){
							animacion.SetBool("golpeado",true);
							golpeadopoder=false;
							vida=vida-5;
							vidacontroles.cadena = vida;
						}
						
						if (caido && !cubrio){
							animacion.SetBool("noqueado",true);
							animacaido=true;
							vida=vida-7;
							vidacontroles.cadena = vida;
							caido=false;
							if (!golpeefecto){
								// Places the effect 0.5 right and 2 up at z -6. golpeefecto stops
								// a second one spawning before the 0.2 second tick destroys it.
								egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
								golpeefecto=true;
								golpedestruido=false;
							}
						}
						
						if (golpesimple && !cubrio){
							animacion.SetBool("golpeado",true);
							vida=vida-3;
							vidacontroles.cadena = vida;
							caido=false;
							golpesimple=false;
							if (!golpeefecto){
								egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6),egolperbase.transform.rotation);
								golpeefecto=true;
								golpedestruido=false;
							}
						}
						
						// Clears the static flags once a second. This ends the block and
						// re-enables the kick, punch, special, power and low-kick buttons.
						Tiempo=Tiempo+1*Time.deltaTime;
						if (Tiempo>=1){
							Tiempo=0;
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
						}}
					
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
						animacion.SetBool("win",true);}
					
				}
				else
				{animacion.SetBool("patada",false);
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
						enemy52.victoria=true;
					Tiempo3=Tiempo3+1*Time.deltaTime;
					if (Tiempo3>5){
						Application.LoadLevel(2);}
				}
	}
	
	/// <summary>
	/// Reads at most one press per 0.2 second window, because only the Update tick clears tocada. A
	/// live touch or a left click on this frame counts as a press. The point tested is always
	/// Input.mousePosition in world space, and one point can trigger every button whose collider
	/// overlaps it.
	/// </summary>
	public void tocandopantalla()
	{
		if (!tocada){
			int touchCount = 0;
			foreach (Touch touch in Input.touches)
			{
				if ((touch.phase != TouchPhase.Ended) && (touch.phase != TouchPhase.Canceled))
				{
					touchCount++;
				}
			}

			if ((touchCount > 0) || Input.GetMouseButtonDown(0))
			{
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition); 
				Vector2 mousePos2D = new Vector2(worldPoint.x, worldPoint.y);
				bool presionadocubrir=presionocubrir.OverlapPoint(mousePos2D);
				bool presionadocaminar=presionocaminar.OverlapPoint(mousePos2D);
				bool presionadoatras=presionoatras.OverlapPoint(mousePos2D);
				bool presionadopatadabajo=presionopatadabajo.OverlapPoint(mousePos2D);
				bool presionadobloquear=presionobloquear.OverlapPoint(mousePos2D);
				bool presionadopuño=presionopuño.OverlapPoint(mousePos2D);
				bool presionadoataque=presionoataquee.OverlapPoint(mousePos2D);
				bool presionadopoder=presionopoder.OverlapPoint(mousePos2D);
				bool presionadoenergia=presionoenergia.OverlapPoint(mousePos2D);
				if (presionadoenergia){
					kamejaki= (GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
				}
				
				// The cubrir button plays "patada" and sets golpe. That locks this button, the
				// punch and the special until the 1 second tick.
				if (presionadocubrir && !golpe && !animacaido){
					animacion.SetBool("patada",true);
					golpe=true;
				}
				if (presionadocaminar){
					animacion.SetBool("camina",true);
				}
				
				if (presionadoatras){
					animacion.SetBool("atras",true);
					if (x<-6){
						transform.position=new Vector3(-6,transform.position.y,0);
					}
				}
				
				if (presionadopatadabajo && !animacaido && !patadaabajo){
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
				}
				
				// cubrio makes Update ignore every hit flag until the 1 second tick.
				if (presionadobloquear){
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
				}
				
				if (presionadopuño && !animacaido && !golpe){
					animacion.SetBool("puño",true);
					animapatada=true;
				}
				
				if (presionadoataque && !animacaido && !golpe){
					
					animacion.SetBool("especial",true);
					// Spawns the effect at the opponent's x from this frame, 5 units above the
					// fighter. The special flag follows one second later.
					especialki= (GameObject)Instantiate(especiales,new Vector3(xg,transform.position.y+5,0),poderbase.transform.rotation);
					vaespecial=true;
				}
				
				// kameja1 allows one shot per 1 second tick. The shot spawns the effect at the
				// fighter and a projectile 2 left and 2 up, pushed toward positive x with force
				// 200.
				if (presionadopoder && !animacaido && !kameja1){
					
					animacion.SetBool("kameja",true);
					kameja1=true;
					kamejaki= (GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
					poder1=(GameObject)Instantiate(poderk,new Vector3(transform.position.x-2,transform.position.y+2,0),poderbase.transform.rotation);
					poder1.rigidbody2D.AddForce(new Vector2(200,0));
				}
				tocada=true;
			}
		}
	}
}
