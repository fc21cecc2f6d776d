/*
 * Drives a touch-controlled fighter against the object named "robot2". Each frame it advances
 * several short timers and reads at most one tap or click per 0.2-second window against on-screen
 * button colliders. Matched buttons become Animator flags, attacks and spawned effects, and health
 * drops whenever a static damage flag is set. Combat state lives in public static booleans that
 * are all cleared on a one-second cycle, and each hit copies health into vidacontroles.cadena. At
 * zero health it plays a dazed pose, sets enemy7.victoria and loads scene 4 after five seconds;
 * its own victoria flag switches it to a win pose instead.
 */
using UnityEngine;

public class controlador7 : MonoBehaviour {
	
	/// <summary>
	/// Being static, x and y hold one shared position that other classes can read without a
	/// reference to this component; they are rewritten from the transform on every live frame.
	/// </summary>
	public static float x=0;
	public static float y;
	private float xg;
	private float dx;
	/// <summary>
	/// Start overwrites this with 700, so a fight begins at 700, not 1000.
	/// </summary>
	private int vida = 1000;
	private GameObject positionenemy;
	/// <summary>
	/// Seconds toward the one-second reset of the static combat flags. It runs independently of
	/// when a flag was set, so a lockout such as golpe lasts anywhere from just over 0 up to 1
	/// second.
	/// </summary>
	private float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
	private GameObject egolpe;
	public GameObject balla;
	private GameObject poder1;
	
	public GameObject efectokameja;
	private GameObject pefectokameja;
	public GameObject efectoespecial;
	private GameObject pefectoespecial;
	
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
	/// golpe stays true from the press that sets it until the next one-second reset, and while it
	/// is true the "patada", "puño" and "especial" buttons are ignored.
	/// </summary>
	public static bool golpe;
	public static bool patadaabajo;
	private Animator animacion;
	private bool cubrir;
	public static bool salto;
	/// <summary>
	/// While cubrio is true every damage flag is skipped. The reset clears cubrio and the pending
	/// damage flags together, so a hit that lands during a block is dropped rather than deferred.
	/// </summary>
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	public static bool caido;
	public static bool victoria;
	private float Tiempo3;
	public static bool golpesimple;
	
	/// <summary>
	/// golpeefecto stops a second hit effect from spawning; golpedestruido false marks egolpe as
	/// waiting to be destroyed on the next 0.2-second tick.
	/// </summary>
	private bool golpeefecto;
	private bool golpedestruido;
	private float Tiempo1;
	
	public static bool kameja1;
	/// <summary>
	/// Once an input is read, tocada stays true until the next 0.2-second tick, so a held finger
	/// produces one action per window rather than one per frame.
	/// </summary>
	private bool tocada;
	private bool animapatada;
	/// <summary>
	/// A punch waits 0.5 s on this timer before it raises the static patadaabajo flag.
	/// </summary>
	private float tiempopatada;
	
	/// <summary>
	/// After a knockdown, animacaido blocks attack buttons for 1.5 s.
	/// </summary>
	private bool animacaido;
	private float tiempocaido;
	
	/// <summary>
	/// The special attack raises the static especial flag one second after its button is pressed.
	/// </summary>
	private bool vaespecial;
	private float tiempoespe;
	
	// Use this for initialization
	void Start () {
		
		vida = 700;
		
		// Each button object needs a BoxCollider2D, because tocandopantalla tests the tapped point
		// against these colliders.
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
		presionosaltar = botonsaltar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		// The name is looked up only once, so the scene must already contain an object called
		// robot2 when Start runs.
		positionenemy = GameObject.Find("robot2");
		
		animacion=GetComponent<Animator>();
		
		// "nuevo" is set only here and is never cleared by this class.
		animacion.SetBool("nuevo",true);
	
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(vaespecial==true)
		{
			// The three timers run before the tick and regardless of health or victory.
			tiempoespe=tiempoespe+1*Time.deltaTime;
			if(tiempoespe>1)
			{
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		
		if(animacaido==true)
		{
			tiempocaido=tiempocaido+1*Time.deltaTime;
			if(tiempocaido>1.5f)
			{
				animacaido=false;
				tiempocaido=0;
				
			}
		}
	
		if(animapatada==true)
		{
			tiempopatada=tiempopatada+1*Time.deltaTime;
			// At 60 fps deltaTime is about 0.0167, so roughly 31 frames pass before this exceeds
			// 0.5 and patadaabajo is raised.
			if(tiempopatada>0.5)
			{
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			
			}
		}
		
		// Every 0.2 s the tick clears all action booleans, so a pressed pose is held for at most
		// 0.2 s.
		Tiempo1=Tiempo1+1*Time.deltaTime;
		
		//Golpear estados incluidos en un tiempo
		if(Tiempo1>0.2f)
		{
			if(golpedestruido==false)
			{
				// Removes the hit effect spawned by a damage branch.
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
				
				
			}
		
			//Quita los estados de combate una vez pasado un tiempo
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
			
			// This runs before tocandopantalla later in the same frame, so input is re-armed at
			// once.
			tocada=false;
			
			Tiempo1=0;
			
		}
	
		//Vida para ver si sigue vivo
		if(vida>0)
		{
			
			//Verificar si el juego no ha terminado
			if(!victoria)
			{
				//Posiciones actuales
				x=transform.position.x;
				y=transform.position.y;
				xg=positionenemy.transform.position.x;
				
				//distancia actual entre su posicion y la posicion del otro personaje
				dx=xg-x;
				
				
				//mantener a pantalla
				if(x>xg-0.5f)
				{
					// Keeps this fighter at least 0.5 units left of the enemy by stepping it back
					// 0.5 at once; with x 2.8 and the enemy at 3, 2.8 > 2.5, so x becomes 2.3.
					transform.position = new Vector3(transform.position.x-0.5f, transform.position.y, 0f);	
				}
				
				//no retrosedar hacia atras
				if(x<-6)
				{
					// A position left of -6 snaps to -5, one unit inside the bound.
					transform.position = new Vector3(-5, transform.position.y, 0f);	
				}
				
				//Evento, verificar si se toco algo en pantalla antes de acciones logicas
				tocandopantalla();
				
				
				//EVENTO de acciones de daño recibido vambos simples como con mucho daño
				if(golpeadopoder==true && cubrio == false)
				{
					// Input was read just above, so a block pressed this frame already shields
					// against damage flagged this frame.
					animacion.SetBool("golpeado",true);
					golpeadopoder=false;
					// Costs are fixed: power hit 3, knockdown 6, simple hit 1. From 700, 116
					// knockdowns leave 4 and the 117th takes health to -2.
					vida=vida-3;
					
					vidacontroles.cadena=vida;	
				}
				
				//Caer al suelo
				if(caido==true && cubrio == false)
				{
					animacion.SetBool("noqueado",true);
					animacaido=true;
					vida=vida-6;
					vidacontroles.cadena=vida;
					caido=false;
					if(golpeefecto==false)
					{
						// The effect appears 4.5 units above the fighter at z -6 and is removed by
						// the next 0.2-second tick.
						egolpe = (GameObject)Instantiate(egolper,new Vector3(transform.position.x, transform.position.y+4.5f,-6), egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
					
				}
				
				//Simple golpe
				if(golpesimple==true && cubrio == false)
				{
					animacion.SetBool("golpeado",true);
					vida=vida-1;
					vidacontroles.cadena=vida;
					caido=false;
					golpesimple=false;
					
					if(golpeefecto==false)
					{
						egolpe = (GameObject)Instantiate(egolper,new Vector3(transform.position.x, transform.position.y+4.5f,-6), egolperbase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
					
				}
				//Tiempo donde aguanta cierta cantidad de acciones el cubrirse y despues vuelve a su estado normal
				Tiempo=Tiempo+1*Time.deltaTime;
			
				if(Tiempo>=1)
				{
					// victoria is not among the flags cleared here, so a finished fight stays
					// finished.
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
				}
			}
			
			//Si ya termino 
			else
			{
				//Detener toda accion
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
				
				//Poner animacion de win
				animacion.SetBool("win",true);
				
				
			}
		
		}
		//Habilitar gameover
		else
		{
			//Detener toda accion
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
		
			// Written on every frame spent at zero health, not just once.
			enemy7.victoria=true;
			
			Tiempo3=Tiempo3+1*Time.deltaTime;
			
			//Habilitar regresar a la pelea
			if(Tiempo3>5)
			{
				// The scene with build index 4 loads once more than five seconds have been spent
				// at zero health.
				Application.LoadLevel(4);
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Does nothing while tocada is set. Each button whose collider contains the point is handled
	/// independently in the same call, so overlapping colliders can fire several actions together,
	/// and tocada is set even when no button matched.
	/// </summary>
	public void tocandopantalla()
	{
		//verificar si no se ha tocado antes
		if(tocada==false)
		{
		
			int a=0;
			//verifica que se haya dado click o touch
			foreach(Touch t in Input.touches) 
			{
				// Touches in the Began, Moved or Stationary phase count, so a held finger keeps
				// counting, while a mouse counts only on the frame its button goes down.
				if(t.phase != TouchPhase.Ended) 
				if(t.phase != TouchPhase.Canceled) 
				{
					a++;
				}
				
			}	
			
			
			if(a>0 || Input.GetMouseButtonDown(0))
			{
			
				//mira donde se ha tocado
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// The point always comes from Input.mousePosition through Camera.main, so the
				// button colliders must sit in world space seen by the main camera.
				Vector2 touchPos = new Vector2(worldPoint.x, worldPoint.y);
				
				//checa que si la posicion que se toco es igual a la posicion de un collider de donde este botono
				bool ataquecubrir = presionocubrir.OverlapPoint(touchPos);
				bool ataquecaminar = presionocaminar.OverlapPoint(touchPos);
				bool ataquesaltar = presionosaltar.OverlapPoint(touchPos);
				bool ataqueatras = presionoatras.OverlapPoint(touchPos);
				bool ataquebajo = presionopatadabajo.OverlapPoint(touchPos);
				bool ataquebloquear = presionobloquear.OverlapPoint(touchPos);
				bool ataquepuño = presionopuño.OverlapPoint(touchPos);
				bool ataqueataquee = presionoataquee.OverlapPoint(touchPos);
				bool ataquepoder = presionopoder.OverlapPoint(touchPos);
				
				
				// This button plays "patada" and sets golpe, locking it, the punch and the special
				// until the next one-second reset.
				if(ataquecubrir==true && golpe == false && animacaido==false)
				{
					animacion.SetBool("patada",true);
					golpe = true;
				}
				if(ataquecaminar==true)
				{
					animacion.SetBool("camina",true);
					
					
				}
				
				if(ataquesaltar==true)
				{
					animacion.SetBool("brincar",true);
					// The jump button also sets cubrio, so jumping shields from damage exactly
					// like blocking.
					cubrio = true;
					cubrir = true;
					
				}
				
				if(ataqueatras==true)
				{
					animacion.SetBool("atras",true);
					
					// x still holds the value read before Update's earlier clamp, so when it was
					// below -6 the fighter ends this frame at -6 rather than -5.
					if(x<-6)
					{
						transform.position = new Vector3(-6, transform.position.y, 0f);	
					}
				}
				if(ataquebajo==true && animacaido==false && patadaabajo == false)
				{
					animacion.SetBool("patadaabajo",true);
					patadaabajo = true;
					
				}
				if(ataquebloquear==true)
				{
					animacion.SetBool("cubrir",true);
					cubrir = true;
					cubrio = true;
					
				}
				if(ataquepuño==true && animacaido==false && golpe == false)
				{
					animacion.SetBool("puño",true);
					// Only the animation starts now; Update raises patadaabajo 0.5 s later.
					animapatada=true;
					
				}
				if(ataqueataquee==true && animacaido==false&& golpe == false)
				{
					animacion.SetBool("especial",true);
					
					// The effect is placed at the enemy's x and this fighter's height.
					pefectoespecial = (GameObject)Instantiate(efectoespecial,new Vector3(xg,transform.position.y,0),poderbase.transform.rotation);
					vaespecial=true;
				}
				
				// kameja1 allows one projectile per one-second reset cycle.
				if(ataquepoder==true && animacaido==false && kameja1==false)
				{
					animacion.SetBool("kameja",true);
					kameja1=true;
					
					//Instanciar Efectos de kameja
					pefectokameja = (GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
					
					//Instanciacion de bala,posicion del muñeco y velocidad)
					poder1 = (GameObject)Instantiate(poderk,new Vector3(transform.position.x+2,transform.position.y+3,0),poderbase.transform.rotation);
					// The prefab must carry a Rigidbody2D; the single push of (500, 0) sends it
					// toward positive x, the side where the spacing rule in Update keeps the
					// enemy.
					poder1.rigidbody2D.AddForce(new Vector2(500,0));
					
					
				}
				// Set even when no collider matched, so a missed tap still uses up the window.
				tocada=true;
			}
		}
	}
}
