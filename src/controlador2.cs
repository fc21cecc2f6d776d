/*
 * Drives a touch-controlled fighter against the object found as "enemy2". Each frame it pins the
 * height, advances timers, keeps the character to the left of the enemy, reads at most one press
 * per 0.2-second window through on-screen button colliders, and subtracts health for hits flagged
 * in public static fields. A one-second tick clears most of those flags, and the animator bools
 * are cleared every 0.2 seconds. Presses also spawn effect objects: a sword effect kept to one
 * instance, an effect at the enemy's x for the special, and an energy effect plus a pushed
 * projectile for the power attack. At zero health it marks enemy2 as victorious and loads scene 2
 * after five seconds.
 */
using UnityEngine;
public class controlador2 : MonoBehaviour {

	/// <summary>
	/// Written from the transform in every frame of normal play, so the position can be read as
	/// plain static values.
	/// </summary>
	static public float x=0;
	public static float y;
	float xg;
	float dx;

	private GameObject positionenemy;
	private GameObject poder1;
	private GameObject kamejaki;
	private GameObject especialki;
	/// <summary>
	/// Holds the current sword effect; while espadaefecto is true it exists, and no second one is
	/// spawned.
	/// </summary>
	private GameObject psespada;
	private GameObject psespada2;

	/// <summary>
	/// Free-running one-second clock; reaching 1 clears the static action and hit flags.
	/// </summary>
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

	bool espadaefecto;
	public static bool golpe;
	public static bool patadaabajo;
	Animator animacion;
	bool cubrir;
	public static bool salto;
	public static bool cubrio;
	public static bool especial;
	public static bool golpeadopoder;
	public static bool kameja;
	/// <summary>
	/// golpeadopoder, caido and golpesimple are only cleared in this class, so a true value has to
	/// come from outside it. Presses set golpe, patadaabajo, cubrio and kameja1.
	/// </summary>
	public static bool caido;
	public static bool victoria;
	float Tiempo3;
	public static bool golpesimple;
	bool golpeefecto;
	bool golpedestruido;
	/// <summary>
	/// Drives the 0.2-second tick that removes effects, clears animator bools and reopens the
	/// tocada latch.
	/// </summary>
	float Tiempo1;
	public static bool kameja1;
	bool tocada;

	bool animapatada;
	float tiempopatada;

	bool animacaido;
	float tiempocaido;

	bool vaespecial;
	float tiempoespe;
	
	/// <summary>
	/// Start overwrites this with 700, so a fight begins at 700 health.
	/// </summary>
	int vida=1000;
	// Use this for initialization
	void Start () {
		vida=700;
		presionocubrir=botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras=botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear=botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño=botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
		presionopoder=botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia=botonenergia.GetComponent<BoxCollider2D>();
		positionenemy=GameObject.Find("enemy2");
		animacion=GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	
	}
	
	// Update is called once per frame
	void Update () {
	// Pins y to -0.79 and z to 0 before any other step of the frame.
	transform.position=new Vector3(transform.position.x,-0.79f,0f);
	// especial becomes true one second after a special press and stays true until the next
	// one-second tick clears it.
	if(vaespecial){
			tiempoespe=tiempoespe+ 1f*Time.deltaTime;
			if(tiempoespe>1f){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		 }

		 // For 1.5 seconds after a knockdown, the attack, kick and power buttons are ignored.
		 if(animacaido){
			 tiempocaido=tiempocaido+1f*Time.deltaTime;
			 if(tiempocaido>1.5f){
			 animacaido=false;
			 tiempocaido=0;
			 }
		 }
		 // The puño press only starts this timer; patadaabajo rises 0.5 seconds later.
		 if(animapatada){
			 tiempopatada=tiempopatada+1f*Time.deltaTime;
			 if(tiempopatada>0.5f){
			 patadaabajo=true;
			 tiempopatada=0;
			 animapatada=false;
			 }
		 }

		 Tiempo1=Tiempo1+1f*Time.deltaTime;
		if(Tiempo1>0.2f){
		    if(!golpedestruido){
		
		      	 Destroy(egolpe);
				 golpedestruido=true;
				 golpeefecto=false;
			 }
			// The sword effect is removed on the same tick, so it lasts at most 0.2 seconds and a
			// new one can spawn on the next accepted press.
			if(espadaefecto){
		    	Destroy(psespada);espadaefecto=false;}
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
		
		x=this.transform.position.x;
		y=this.transform.position.y;
		xg=positionenemy.transform.position.x;
		dx=xg-x;
		
		// Steps back 0.5 per frame while within 0.5 of the enemy. For example, with the enemy at 3
		// and x at 2.7, x becomes 2.2.
		if(x>xg-0.5f){
				transform.position=new Vector3(transform.position.x-0.5f,transform.position.y,0f);
			}
		if(x<-6){
				transform.position=new Vector3(-5f,transform.position.y,0f);
			}
		// Input runs before damage, so a block pressed this frame cancels this frame's hits.
		tocandopantalla();
		// Damage per unblocked hit is 5 for a power hit, 7 for a knockdown and 3 for a simple hit.
		// From 700 that is 140, 100 or 234 hits, and each new value is pushed to
		// vidacontroles.cadena.
		if(golpeadopoder && !cubrio){
					animacion.SetBool("golpeado",true);
					golpeadopoder=false;
					vida=vida-5;
					vidacontroles.cadena=vida;
				}
		if(caido && !cubrio){
					animacion.SetBool("noqueado",true);
					animacaido=true;
					vida=vida-7;
					vidacontroles.cadena=vida;
					caido=false;
			// One hit effect at a time, placed 0.5 right and 2 up at z -6; the 0.2-second tick
			// destroys it.
			if(!golpeefecto){ 
		          egolpe = Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6.0f), egolperbase.transform.rotation) as GameObject;
				  golpeefecto=true;
				    golpedestruido=false;
			 }
				}
		if(golpesimple && !cubrio){
					animacion.SetBool("golpeado",true);
					vida=vida-3;
					vidacontroles.cadena=vida;
					caido=false;
					golpesimple=false;
			     if(!golpeefecto){ 
		          egolpe = Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6.0f), egolperbase.transform.rotation) as GameObject;
				  golpeefecto=true;
				    golpedestruido=false;
			 }
				}
		Tiempo=Tiempo+1f*Time.deltaTime;
		if(Tiempo>=1f){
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
		 enemy2.victoria=true;
		 Tiempo3=Tiempo3+1f*Time.deltaTime;
		 // Tiempo3 only advances while defeated; after five seconds the scene with build index 2
		 // loads.
		 if(Tiempo3>5){ 
		     Application.LoadLevel(2);
			 }
		 }
	}

	/// <summary>
	/// A touch that has not ended or been cancelled, or a mouse click this frame, counts as a
	/// press. The world point under Input.mousePosition is tested against each button collider, and
	/// every overlapped button fires on its own.
	/// </summary>
	public void tocandopantalla(){
		if(!tocada){
		int fingerCount = 0;
        foreach (Touch touch in Input.touches) {
            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                fingerCount++;
        }

        if((fingerCount > 0)|| Input.GetMouseButtonDown(0)){
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);	
		     Vector2 mPosition = new Vector2(mousePosition.x, mousePosition.y);
			bool ocubrir=presionocubrir.OverlapPoint(mPosition);
			bool ocaminar=presionocaminar.OverlapPoint(mPosition);
			bool oatras=presionoatras.OverlapPoint(mPosition);
			bool opatadabajo=presionopatadabajo.OverlapPoint(mPosition);
			bool obloquear=presionobloquear.OverlapPoint(mPosition);
			bool opuño=presionopuño.OverlapPoint(mPosition);
			bool oataque=presionoataquee.OverlapPoint(mPosition);
			bool opoder=presionopoder.OverlapPoint(mPosition);
			bool oenergia=presionoenergia.OverlapPoint(mPosition);

			// This spawn has no flag or lockout, so each accepted press over this button creates
			// another energy effect at the fighter.
			if(oenergia){
				kamejaki = Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation) as GameObject;
			 }
			// The sword effect spawns even when golpe or a knockdown blocks the animation, but
			// never while one already exists.
			if(ocubrir){
				if(!golpe && !animacaido){
				animacion.SetBool("patada",true);
				golpe=true;
			 }
				if(!espadaefecto){
					psespada = Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6.0f), egolperbase.transform.rotation) as GameObject;
				espadaefecto=true;
			}
			 }
			if(ocaminar){
				animacion.SetBool("camina",true);
			 }
		    if(oatras){
				animacion.SetBool("atras",true);
				if(x<-6){
				transform.position=new Vector3(-6f,transform.position.y,0f);
			}
			 }
			if(opatadabajo && !animacaido && !patadaabajo){
				animacion.SetBool("patadaabajo",true);
				patadaabajo=true;
				if(!espadaefecto){
					psespada = Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6.0f), egolperbase.transform.rotation) as GameObject;
				espadaefecto=true;
			}
			 }
			if(obloquear){
				animacion.SetBool("cubrir",true);
				cubrir=true;
				cubrio=true;
			 }
			// Knockdown blocks this whole button. golpe only blocks the animation and the delayed
			// patadaabajo; it does not block the sword effect.
			if(opuño && !animacaido){
				if(!golpe){
				animacion.SetBool("puño",true);
				animapatada=true;}
				if(!espadaefecto){
					psespada = Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6.0f), egolperbase.transform.rotation) as GameObject;
				espadaefecto=true;
			}
			 }
			// Places the special effect at xg, the enemy's x read earlier this frame, at the
			// fighter's height. especial itself rises one second later.
			if(oataque && !animacaido && !golpe){
				animacion.SetBool("especial",true);
				especialki = Instantiate(especiales,new Vector3(xg,transform.position.y,0f), poderbase.transform.rotation) as GameObject;
				vaespecial=true;
			 }
			// kameja1 allows one power attack per one-second window. It spawns the energy effect
			// at the fighter and a projectile 2 right and 2 up, pushed right with a force of 500.
			if(opoder && !animacaido && !kameja1){
				animacion.SetBool("kameja",true);
				kameja1=true;
				kamejaki = Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation) as GameObject;
				poder1 = Instantiate(poderk,new Vector3(transform.position.x+2f,transform.position.y+2f,0f), poderbase.transform.rotation) as GameObject;
		        poder1.rigidbody2D.AddForce(new Vector2(500f,0f));
			 }
			 // Latches input until the next 0.2-second tick, whether or not a button was hit.
			 tocada=true;
		 }
		 }
		}
	}
