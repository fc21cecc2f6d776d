/*
 * Runs one fighter in a one-on-one touch-controlled fight. Each frame, Update advances several
 * timers, keeps the fighter left of the object named enemy6, and calls tocandopantalla to read the
 * on-screen buttons. It then takes damage from public static hit flags that are set outside this
 * class, unless the block flag cubrio is set. Animator bools and the input lock are reset every
 * 0.2 seconds, and most static flags every second. When vida reaches zero it plays "mareado", sets
 * enemy4.victoria, and loads scene 4 five seconds later.
 */
using UnityEngine;

public class controlador4 : MonoBehaviour {

	private GameObject positionenemy;
	private GameObject poder1;
	public static float x=0;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	/// <summary>
	/// Start overwrites this with 700, so play begins at 700. Hits subtract from it, and once it is
	/// zero or below, Update takes the knocked-out branch.
	/// </summary>
	private int vida=1000;
	public GameObject egolper;
	public GameObject egolperbase;
	private GameObject egolpe;
	public GameObject balla;
	public GameObject botoncubrir;
	public GameObject botoncaminar;
	public GameObject botonsaltar;
	public GameObject botonatras;
	public GameObject bpatadaabajo;
	public GameObject botonbloquear;
	public GameObject botonpuño;
	public GameObject botonataquee;
	public GameObject botonpoder;
	public GameObject poderk;
	public GameObject poderbase;

	private BoxCollider2D presionocubrir;
	private BoxCollider2D presionocaminar;
	private BoxCollider2D presionosaltar;
	private BoxCollider2D presionoatras;
	private BoxCollider2D presionopatadabajo;
	private BoxCollider2D presionobloquear;
	private BoxCollider2D presionopuño;
	private BoxCollider2D presionoataquee;
	private BoxCollider2D presionopoder;
	/// <summary>
	/// These flags are public static, so every instance and any other class share one value. Update
	/// clears them once per second.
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
	
	/// <summary>
	/// Tiempo1 and tocada together let tocandopantalla accept at most one press per 0.2-second
	/// window.
	/// </summary>
	private float Tiempo1;
	
	public static bool kameja1;
	
	private bool tocada;
	
	/// <summary>
	/// Each bool starts a delayed effect, and the float beside it counts seconds until that effect
	/// fires in Update.
	/// </summary>
	private bool animapatada;
	private float tiempopatada;
	private bool animacaido;
	private float tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	
	
	// Use this for initialization
	void Start () {
	vida=700;
	presionocubrir=botoncubrir.GetComponent<BoxCollider2D>();
	presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
	presionosaltar=botonsaltar.GetComponent<BoxCollider2D>();
	presionoatras=botonatras.GetComponent<BoxCollider2D>();
	presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
	presionobloquear=botonbloquear.GetComponent<BoxCollider2D>();
	presionopuño=botonpuño.GetComponent<BoxCollider2D>();
	presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
	presionopoder=botonpoder.GetComponent<BoxCollider2D>();
	// The scene must contain an object named enemy6, because Update reads its position every frame
	// while the fight runs.
	positionenemy=GameObject.Find("enemy6");
	
	animacion=GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
// The special button does not set especial itself. especial only becomes true once tiempoespe
// passes 1.0 second.
if(vaespecial){
tiempoespe+=1.0f * Time.deltaTime;
if(tiempoespe>1.0f){
especial=true;
vaespecial=false;
tiempoespe=0.0f;	
}
		}
		// While animacaido is true, tocandopantalla ignores the kick, punch, low-kick, special and
		// power buttons. It stays true for 1.5 seconds after a knockdown.
		if(animacaido){
tiempocaido+=1.0f * Time.deltaTime;
if(tiempocaido>1.5f){
animacaido=false;
tiempocaido=0.0f;	
}
		}
		// A punch press sets patadaabajo only after 0.5 seconds. Until the one-second reset, that
		// also blocks the low-kick button.
		if(animapatada){
			tiempopatada+=1.0f * Time.deltaTime;
			if(tiempopatada>0.5f){
				patadaabajo=true;
				tiempopatada=0.0f;
				animapatada=false;
			}
			
		}
	// At 60 frames per second (deltaTime about 0.0167), Tiempo1 passes 0.2 on the 13th frame, so
	// this block runs roughly five times a second.
	Tiempo1+=1.0f * Time.deltaTime;
	if(Tiempo1>.2f){
				// golpedestruido makes sure a hit effect is destroyed only once. Clearing
				// golpeefecto lets the next hit spawn a fresh effect.
				if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
				}
		
		
		// Clearing every animator bool here means each triggered animation flag stays set only
		// until the next 0.2-second tick.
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
	if(vida>0){	
	if(!victoria){
		x=gameObject.transform.position.x;
		y=gameObject.transform.position.y;
		xg=positionenemy.transform.position.x;
		dx=xg-x;
		// This pushes the fighter 0.5 units left each frame until it is at least 0.5 left of the
		// enemy. With x=3.8 and xg=4, x is greater than 3.5, so it moves to 3.3 and then stops.
		if(x>xg-.5f){
			transform.position=new Vector3(transform.position.x-.5f,transform.position.y,0);
		}
		// A fighter past x=-6 is snapped back to -5.
		if(x <-6){
			transform.position=new Vector3(-5,transform.position.y,0);
		}
		tocandopantalla();
		// Every damage check is skipped while cubrio is true. cubrio is set by the jump or block
		// buttons and cleared in the one-second reset.
		if(golpeadopoder && !cubrio){
			animacion.SetBool("golpeado",true);
			golpeadopoder=false;
			vida=vida-3;
			vidacontroles.cadena=vida;
		}
		// A knockdown costs 6, starts the 1.5-second input lockout, and spawns the hit effect 4.5
		// units above the fighter at z=-6.
		if(caido && !cubrio){
			animacion.SetBool("noqueado",true);
			animacaido=true;
			vida=vida-6;
			vidacontroles.cadena=vida;
			caido=false;
			if(!golpeefecto){
						egolpe=(GameObject)Instantiate(egolper,new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+4.5f,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
			}
		}
		// A simple hit costs 1; from 700 that leaves 699.
		if(golpesimple && !cubrio){
					animacion.SetBool("golpeado",true);
			vida=vida-1;
			vidacontroles.cadena=vida;
			caido=false;
			golpesimple=false;
			if(!golpeefecto){
						egolpe=(GameObject)Instantiate(egolper,new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+4.5f,-6),egolperbase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
			}
			
		}
		
		// Once a second, every shared flag is cleared. After this, golpe and kameja1 no longer
		// block their buttons, and any hit flag still pending is dropped.
		Tiempo=Tiempo+1.0f * Time.deltaTime;
		if(Tiempo>=1.0f){
			Tiempo=0.0f;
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
	}else{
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
		
	// While victoria is set, movement, input and damage are skipped and only the win pose is held.
	animacion.SetBool("win",true);
		
	}
	
	}else{
	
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
	enemy4.victoria=true;
	// Tiempo3 keeps counting across frames. Once it passes 5 seconds, the scene at build index 4
	// is loaded.
	Tiempo3=Tiempo3+1.0f * Time.deltaTime;
		if(Tiempo3>5f){
			
			Application.LoadLevel(4);
		}
		
	}
	}
	
/// <summary>
/// Reads one press per 0.2-second window. It returns at once while tocada is true, and sets tocada
/// once a press is handled.
/// </summary>
public void tocandopantalla(){
	if(!tocada){
	// Only touches that are neither ended nor canceled are counted as held fingers.
	int totalfingers=0;
	foreach(Touch iter in Input.touches){
		if((iter.phase != TouchPhase.Canceled)&&(iter.phase != TouchPhase.Ended)){
			totalfingers=totalfingers+1;
		}
	}
	if((totalfingers >0)||(Input.GetMouseButtonDown(0))){
		// Input.mousePosition is used both for mouse clicks and for touches. It is converted to
		// world space so it can be tested against the button colliders.
		Vector3 wp =Camera.main.ScreenToWorldPoint(Input.mousePosition);
		 Vector2 touchPos=new Vector2(wp.x,wp.y);
		 // The same point is tested against every button, so overlapping colliders trigger each
		 // matching action in one press.
		 bool presionadocubrir=presionocubrir.OverlapPoint(touchPos);
		 bool presionadocaminar=presionocaminar.OverlapPoint(touchPos);
		 bool presionadosaltar=presionosaltar.OverlapPoint(touchPos);
		 bool presionadoatras=presionoatras.OverlapPoint(touchPos);
		 bool presionadopatadabajo=presionopatadabajo.OverlapPoint(touchPos);
		 bool presionadobloquear=presionobloquear.OverlapPoint(touchPos);
		 bool presionadopuño=presionopuño.OverlapPoint(touchPos);
		 bool presionadoataque=presionoataquee.OverlapPoint(touchPos);
		 bool presionadopoder=presionopoder.OverlapPoint(touchPos);

		// This button plays "patada" and sets golpe. golpe then blocks this button, the punch and
		// the special until the one-second reset.
		if((presionadocubrir) && !golpe && !animacaido){
		 				animacion.SetBool("patada",true);
						golpe=true;	
			
						
		}
		
		 		if(presionadocaminar){
			 			animacion.SetBool("camina",true);
					
		}
		
		// Jumping also sets cubrio, so the fighter takes no damage until the next one-second
		// reset.
		if(presionadosaltar){
		 			animacion.SetBool("brincar",true);
			cubrio=true;
			cubrir=true;
		}
	
		// Within this branch, a fighter left of -6 is placed at -6.
		if(presionadoatras){
			animacion.SetBool("atras",true);			
			if(x<-6){
			transform.position=new Vector3(-6,transform.position.y,0);
		}
		}
		
		if(presionadopatadabajo && !animacaido && !patadaabajo){
			 			animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
		}
		
		if(presionadobloquear){
			 				animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
		}
		
		if(presionadopuño && !animacaido && !golpe){
			 			animacion.SetBool("puño",true);
						animapatada=true;
			
						
		}
		
		if(presionadoataque && !animacaido && !golpe){
 					animacion.SetBool("especial",true);
			vaespecial=true;
					}
		// kameja1 allows one projectile per one-second cycle. It spawns 2 units right and 3 units
		// up, and is pushed along +x with a force of 500.
		if(presionadopoder && !animacaido && !kameja1){
			animacion.SetBool("kameja",true);
			kameja1=true;
					poder1=(GameObject)Instantiate(poderk,new Vector3(gameObject.transform.position.x+2,gameObject.transform.position.y+3,0),poderbase.transform.rotation);
					poder1.rigidbody2D.AddForce(new Vector2(500f,0f));
		}
			
			
		tocada=true;
		}
	}
	}
}
