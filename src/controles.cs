/*
 * Runs a second touch-controlled fighter that faces the object named "Troll". Each frame it keeps
 * its distance, hit-tests on-screen buttons through BoxCollider2D, sets Animator flags and public
 * static action flags, and subtracts damage signaled through static hit flags unless cubrio is
 * set. Health starts at 1000 and is published to vidacontroles.cadena. A 1 s timer clears the
 * animation and action flags, and a 0.5 s timer removes the hit effect. At zero health it plays
 * the dazed animation, sets enemy.victoria and loads scene 8 after 5 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class controles : MonoBehaviour {

	/// <summary>
	/// Updated only while alive and not victorious, so other scripts see the last live position
	/// after the fight ends.
	/// </summary>
	public static float x = 0; 
	private GameObject positionenemy; 
	private GameObject poder1;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	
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
	/// Shared action flags. Other scripts read them, and the 1 s Tiempo reset clears them.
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
	/// Allows one power shot per 1 s reset window.
	/// </summary>
	public static bool kameja1;
	private int vida = 1000;
	
	// Use this for initialization
	void Start () {
		vida = 1000;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar =botoncaminar.GetComponent<BoxCollider2D> ();
		presionosaltar = botonsaltar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		// An object named "Troll" must exist, because Update reads its position every frame while
		// alive.
		positionenemy = GameObject.Find ("Troll");
		animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		}
		
	void Update () {
		// Every 0.5 s the hit effect, if one is active, is destroyed once. Animation flags are
		// left to the 1 s timer.
		Tiempo1=Tiempo1+1f*Time.deltaTime;
		if(Tiempo1>.5f){
			if(!golpedestruido){
				Destroy(egolpe);	
				golpedestruido=true;
				golpeefecto=false;
			}
			Tiempo1=0f;
						}


		
		if(vida>0){
			
		if(victoria==false){
			
		x = transform.position.x;
		y = transform.position.y;
		xg = positionenemy.transform.position.x;
		dx = xg-x;
		// Keeps at least 0.5 to the enemy's left by stepping back 0.5 each frame.
		if (x > xg-.5f) {
		transform.position = new Vector3 (transform.position.x-.5f, transform.position.y, 0);
				}
		if (x < -6f) {
		transform.position = new Vector3 (-5f, transform.position.y, 0);
				}
		tocandopantalla();
		// Damage per hit when not blocking: power 3, knockdown 6, simple 1. Only a knockdown
		// spawns a hit effect.
		if(golpeadopoder && cubrio==false){
			animacion.SetBool("golpeado2",true);
			golpeadopoder=false;
			vida=vida-3;
			vidacontroles.cadena=vida;
				}
		
		if(caido && cubrio==false){
			animacion.SetBool("noquedado",true);
			vida=vida-6;
			vidacontroles.cadena=vida;
			caido=false;
			if(!golpeefecto){
				egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x,transform.position.y+2f,-4f),egolperbase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
					}
		}
		
		if(golpesimple && cubrio==false){
			animacion.SetBool("golpeado2",true);
			vida=vida-1;
			vidacontroles.cadena=vida;
			caido=false;
			golpesimple=false;
				}
			


			
		
		// Tiempo counts only while alive and not victorious. When it reaches 1 s the animation and
		// action flags clear and it restarts at 0.
		Tiempo=Tiempo+1f*Time.deltaTime;
		if(Tiempo>=1f && Tiempo<2f){	
		animacion.SetBool("ataque",false);
		animacion.SetBool("evento",false);
		animacion.SetBool("camina",false);
		animacion.SetBool("brinca",false);
		animacion.SetBool("atras",false);
		animacion.SetBool("patadaabajo2",false);
		animacion.SetBool("cubrir",false);
		animacion.SetBool("puñoarriba",false);
		animacion.SetBool("especial",false);
		animacion.SetBool("kameja",false);
		animacion.SetBool("golpeado2",false);
		animacion.SetBool("noquedado",false);
				Tiempo=0f;
				golpe=false;
				patadaabajo=false;
				cubrir=false;
				kameja1=false;
				especial=false;
				cubrio=false;
				salto=false;
				golpesimple=false;
		}
		}
		else{
		animacion.SetBool("ataque",false);
		animacion.SetBool("evento",false);
		animacion.SetBool("camina",false);
		animacion.SetBool("brinca",false);
		animacion.SetBool("atras",false);
		animacion.SetBool("patadaabajo2",false);
		animacion.SetBool("cubrir",false);
		animacion.SetBool("puñoarriba",false);
		animacion.SetBool("especial",false);
		animacion.SetBool("kameja",false);
		animacion.SetBool("golpeado2",false);
		animacion.SetBool("noquedado",false);
		
		
		animacion.SetBool("win",true);
		}
	}
	else{
		
		// Defeat: the other flags are cleared, the dazed animation plays, and after 5 s scene
		// index 8 loads.
		animacion.SetBool("ataque",false);
		animacion.SetBool("evento",false);
		animacion.SetBool("camina",false);
		animacion.SetBool("brinca",false);
		animacion.SetBool("atras",false);
		animacion.SetBool("patadaabajo2",false);
		animacion.SetBool("cubrir",false);
		animacion.SetBool("puñoarriba",false);
		animacion.SetBool("especial",false);
		animacion.SetBool("kameja",false);
		animacion.SetBool("golpeado2",false);
		animacion.SetBool("noquedado",false);
		
		
		
		
		animacion.SetBool("mareado",true);
		enemy.victoria=true;
		Tiempo3=Tiempo3+1f*Time.deltaTime;
		
		if(Tiempo3>5f){
			Application.LoadLevel(8);
		}
	}
}

	/// <summary>
	/// Unlike the other fighter, there is no per-window gate. Input is read on every frame with an
	/// active touch, so only the golpe, patadaabajo and kameja1 guards stop held buttons from
	/// retriggering.
	/// </summary>
	public void tocandopantalla(){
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
		bool presionadosaltar = presionosaltar.OverlapPoint(worldPoint);
		bool presionadoatras = presionoatras.OverlapPoint (worldPoint);
		bool presionadopatadabajo = presionopatadabajo.OverlapPoint (worldPoint);
		bool presionadobloquear = presionobloquear.OverlapPoint (worldPoint);
		bool presionadopuño = presionopuño.OverlapPoint (worldPoint);
		bool presionadoataque = presionoataquee.OverlapPoint(worldPoint);
		bool presionadopoder = presionopoder.OverlapPoint(worldPoint);
		
		
		
		// The cubrir button starts the ataque animation and sets golpe. This blocks puño and
		// ataque until the 1 s reset.
		if (presionadocubrir && golpe==false){
			animacion.SetBool("ataque",true);
			golpe=true;
				}
		if (presionadocaminar){
			animacion.SetBool("camina",true);
				}
		if (presionadosaltar){
			
			animacion.SetBool("brinca",true);
			salto=true;
				}
		
		if (presionadoatras){
			
			animacion.SetBool("atras",true);
			if (x < -6f) {
			transform.position = new Vector3 (-6f, transform.position.y, 0);
				}
				}
		if (presionadopatadabajo && patadaabajo==false){
			animacion.SetBool("patadaabajo2",true);
			patadaabajo=true;
				}
		if(presionadobloquear){
			animacion.SetBool("cubrir",true);
			cubrir=true;
			cubrio=true;
				}
		// The puño button plays puñoarriba but raises patadaabajo, not golpe.
		if(presionadopuño && golpe==false){
			animacion.SetBool("puñoarriba",true);
			patadaabajo=true;
				}
		if(presionadoataque && golpe==false){
			animacion.SetBool("especial",true);
			golpe=true;
			especial=true;
				}

		// The projectile spawns 2 right and 2 up and is pushed right with force 500.
		if(presionadopoder && kameja1==false){
			animacion.SetBool("kameja",true);
			kameja1=true;
			poder1=(GameObject)Instantiate(poderk,new Vector3(transform.position.x+2f,transform.position.y+2f,0f),poderbase.transform.rotation);
			poder1.rigidbody2D.AddForce(new Vector2(500f,0f));
				
				}
		
		
		
				}
	}
}
