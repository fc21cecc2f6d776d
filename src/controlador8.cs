using UnityEngine;

/// <summary>
/// Touch-driven fighter that reads on-screen button colliders and drives Animator bools and static
/// flags. Other scripts set the hit flags that cost it life. Its flags are static, so with two
/// instances the last Update to run wins.
/// </summary>
public class controlador8 : MonoBehaviour {
	public static float x=0;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	public GameObject egolper;
	public GameObject egolperbase;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	private GameObject positionenemy;
	private GameObject egolpe;
	private GameObject poder1;
	private GameObject pefectoespecial;
	private GameObject pefectokameja;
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
	private int vida=1000;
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


	// Use this for initialization
	void Start () {
		// Fights start at 700 life, overwriting the field's 1000. Every button object must be
		// assigned, because each accepted tap tests all nine colliders.
		vida = 700;
		presionocubrir = botoncubrir.GetComponent <BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		presionosaltar = botonsaltar.GetComponent<BoxCollider2D> ();
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		// The enemy is looked up by name only once; if no "enemy12" exists, Update fails when it
		// reads the enemy's position.
		positionenemy = GameObject.Find("enemy12");
		animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		
	}
	
	// Update is called once per frame
	void Update () {
		//verifica de si tiene q ejecutar especial y lanza la imagen
		if (vaespecial){
			// The special lands one second after its button: especial turns true once tiempoespe
			// passes 1 s. The one-second reset further down runs on its own clock and can clear it
			// soon after.
			tiempoespe= tiempoespe + 1 *Time.deltaTime;
			if  (tiempoespe >1f){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		//verifica si ha caido, si es un golpe fuerte
		if(animacaido){
			// A knockdown blocks the attack buttons for 1.5 s, since they all test animacaido.
			tiempocaido=tiempocaido+1*Time.deltaTime;
			if  (tiempocaido >1.5f){
				animacaido=false;
				tiempocaido=0;
			}
		}
		//verifica de si tiene q ejecutar patada en una scerta fila y lanza la imagen
		if(animapatada){
			// The punch button only starts this timer. patadaabajo is raised 0.5 s later, which
			// also blocks the low kick until the next reset.
			tiempopatada=tiempopatada+1*Time.deltaTime;
			if  (tiempopatada >0.5f){
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}	
		}
		
		//declaracion de tiempo en 0 y efectos swit	ch a false
		Tiempo1 =Time.deltaTime + Tiempo1;
		// Every 0.2 s all action bools are cleared and input reopens. So each action animation is
		// requested for at most 0.2 s, and only one tap is read per window.
		if(Tiempo1>0.2f)
		{
			if(!golpedestruido)
			{
				// The hit effect lives until the next 0.2 s tick; golpedestruido keeps Destroy
				// from running twice on it.
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			//partes del cuerpo del person deben estar en desactivo por 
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
			//cerrar botones para accion
			tocada=false;
			Tiempo1=0;
		}
		//verifco si no ha ganado ni perdido, si no continue con el juego
		if(vida>0)
		{
			if(!victoria)
			{
				//tomar posiciones de personage en x,y  del enemigo en x
				x=transform.position.x;
				// Position is published as statics every frame so other scripts can read it.
				y=transform.position.y;
				xg=positionenemy.transform.position.x;
				dx=xg-x;
				//el persona en la posicion x 0.5 debe estar encaradrado con el enemigo
				if(x>xg-0.5f)
				{
					// Keeps this fighter 0.5 units short of the enemy by stepping back 0.5 per
					// frame. With the enemy at 2 and x at 1.7, it moves to 1.2.
					transform.position = new Vector3 (transform.position.x-0.5f, transform.position.y,0f);
				}
				//el pesonaje no puede ser retrocedido a esa posicion x=-6
				if(x<-6f)
				{
					// Past -6 the fighter is put back at -5, one unit inside the wall.
					transform.position = new Vector3 (-5f, transform.position.y,0f);
				}
				//lamar a funcion para chequear que botones estan precionados 
				tocandopantalla();
				// While cubrio is set, all three kinds of damage are ignored. Power hits cost 3,
				// knockdowns 6 and simple hits 1; from 700, 117 knockdowns reach zero.
				if(golpeadopoder && !cubrio)
				{
					//golpeado normal o liviano se le rebaja 3 de vida
					animacion.SetBool("golpeado",true);
					golpeadopoder=false;
					vida=vida-3;
					vidacontroles.cadena= vida;
				}
				if(caido && !cubrio)
				{
					//golpeado fuerte al personaje se le caye y se le baja 6 de vida	
					animacion.SetBool("noqueado",true);
					animacaido=true;
					vida=vida-6;
					vidacontroles.cadena= vida;
					caido=false;
					// Only one hit effect exists at a time.
					if(!golpeefecto)
					{	//lanza la imagen de efecto de golpe
						egolpe=Instantiate(egolper,new Vector3(transform.position.x,transform.position.y+4f,-6f),egolperbase.transform.rotation) as GameObject;
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				if(golpesimple && !cubrio)
				{
					//golpe simple se le baja 1 de vida
					animacion.SetBool("golpeado",true);
					vida=vida-1;
					vidacontroles.cadena= vida;
					caido=false;
					golpesimple=false;
					if(!golpeefecto)
					{	//lanza la imagen del efecto del golpe
						egolpe=Instantiate(egolper,new Vector3(transform.position.x,transform.position.y+4f,-6f),egolperbase.transform.rotation) as GameObject;
						golpeefecto=true;
						golpedestruido=false;
					}
				}
				// Once per second every static action flag is cleared. A hit not consumed by then
				// is dropped, and kameja1 lets the power fire at most once per window.
				Tiempo=Time.deltaTime+Tiempo;
				//verifica si el tiempo a pasado y se resetean las acciones
				if(Tiempo >=1)
				{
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
			//verifica si no existe ningun juego y se cierran los objetos de accion
			else{
				//cerrar botones para accion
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
				//lanzar animacion de celebracion
				animacion.SetBool("win",true);
			}
		}else{	
			//cerrar botones para accion
			animacion.SetBool("patada",false);
			// While life is at or below zero, the enemy8 win flag is set every frame, and scene
			// index 4 loads after 5 s.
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
			enemy8.victoria=true;
			Tiempo3=Time.deltaTime+Tiempo3;
			if(Tiempo3>5){
				//salta de panthala cuando final
				Application.LoadLevel (4);
			}
			
		}
		
	}
	//hace retonar datos de personaje los botones presionados por pantalla touch
	public void tocandopantalla(){	
		//switch para una sola presion 
		if(!tocada){
			// Counts only fingers still touching; ended and cancelled touches don't count.
			int i=0;
			//verificar cuantos dedos tienen en contacto
			foreach (Touch touche in Input.touches) {
				if(touche.phase != TouchPhase.Canceled && touche.phase!= TouchPhase.Ended){
					i++;
				}
			}
			//chequear si un dedo esta en contacto o el mouse
			if(i>0 | Input.GetMouseButtonDown(0)){
				// Both touch and mouse are hit-tested at Input.mousePosition, converted to world
				// space because OverlapPoint works in world coordinates.
				Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 tappos=new Vector2(mousePosition.x, mousePosition.y);
				//chequear que es presionado en los objetos agregados de touch button
				bool presionadocubrir=presionocubrir.OverlapPoint (tappos);
				bool presionadocaminar=presionocaminar.OverlapPoint (tappos);
				bool presionadosaltar=presionosaltar.OverlapPoint (tappos);
				bool presionadoatras=presionoatras.OverlapPoint (tappos);
				bool presionadopatadabajo=presionopatadabajo.OverlapPoint (tappos);
				bool presionadobloquear=presionobloquear.OverlapPoint (tappos);
				bool presionadopuño=presionopuño.OverlapPoint (tappos);
				bool presionadoataque=presionoataquee.OverlapPoint (tappos);
				bool presionadopoder=presionopoder.OverlapPoint (tappos);
				// Here the cover button plays "patada" and sets golpe, blocking punch and special
				// until the reset.
				if(presionadocubrir && !golpe && !animacaido){
					//cuando se preciona ataque rápido
						animacion.SetBool("patada",true);
						golpe=true;
				}
				if(presionadocaminar){
					//caminar en position +
					animacion.SetBool("camina",true);
				}
				if(presionadosaltar){
					//brincar atrás
					animacion.SetBool("brincar",true);
					// Jumping also counts as blocking.
					cubrio=true;
					cubrir=true;
				}
				if(presionadoatras){
					//retrocerder - patada fuerte	
					animacion.SetBool("atras",true);
					// x is the value read at the start of this frame.
					if(x<-6f)
					{
						transform.position = new Vector3 (-6f, transform.position.y,0f);
					}
				}
				if(presionadopatadabajo && !animacaido && !patadaabajo){
					//patada en posicion baja
					animacion.SetBool("patadaabajo",true);
					patadaabajo=true;
				}
				if(presionadobloquear){
					//cubrir el cuerpo de golpes
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
				}
				if(presionadopuño && !animacaido && !golpe){
					//patada muy fuerte
					animacion.SetBool("puño",true);
					animapatada=true;
				}
				if(presionadoataque && !animacaido && !golpe){
					//efecto especial de estrella sobre el imigo, congela el enemigo
					animacion.SetBool("especial",true);
					// The star effect is placed at the enemy's x.
					pefectoespecial=Instantiate(efectoespecial,new Vector3(xg,transform.position.y,0f),poderbase.transform.rotation) as GameObject;
					vaespecial=true;
				}
				if(presionadopoder && !animacaido && !kameja1){
					//lanza potencia destructiva de luz , se ve en el cielo y sale el rayo desde arriba
					animacion.SetBool("kameja",true);
					kameja1=true;
					pefectokameja=Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0f),poderbase.transform.rotation) as GameObject;
					poder1=Instantiate(poderk,new Vector3(transform.position.x+2f,transform.position.y+3f,0f),poderbase.transform.rotation) as GameObject;
					// The projectile gets one push of 500 to the right at spawn.
					poder1.rigidbody2D.AddForce(new Vector2(500f,0f));
				}
				// Any tap, even one off every button, closes input until the next 0.2 s tick.
				tocada=true;
			}
		}
	}

}
