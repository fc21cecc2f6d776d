/*
 * Controls a player fighter against the object named enemy3 using on-screen buttons. Update pins y
 * at -1.6, advances the delay and cleanup timers, clamps x relative to that enemy and the left
 * limit, and calls tocandopantalla for at most one press per 0.2 seconds. Other scripts request
 * damage by raising public static flags, which Update consumes and a one-second timer clears. When
 * vida falls to zero or below, the fighter shows mareado, sets enemy33.victoria and loads scene
 * index 2 after five seconds.
 */
using UnityEngine;

public class controlador33 : MonoBehaviour {
		/// <summary>
		/// Start overrides this initial 1000 with 700. Damage reduces it by 3, 5 or 7 and mirrors
		/// it into vidacontroles.cadena.
		/// </summary>
		private int vida=1000;
		private GameObject positionenemy;
		private GameObject poder1;
		private GameObject kamejaki;
		private GameObject especialki;
		private GameObject psespada;
		private GameObject psespada2;
		/// <summary>
		/// Static copies of the last position, readable by other scripts and updated only while
		/// vida is positive and victoria is false.
		/// </summary>
		public static float x=0;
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
		/// <summary>
		/// Button colliders assigned in Start; OverlapPoint on them decides which actions a press
		/// triggers.
		/// </summary>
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
		/// Keeps at most one psespada object alive at a time; the 0.2-second cleanup destroys it
		/// and resets this flag.
		/// </summary>
		bool espadaefecto=false;
		/// <summary>
		/// Raised by the presionocubrir button; while true it suppresses the patada, puño and
		/// especial actions until the one-second reset.
		/// </summary>
		public static bool golpe=false;
		public static bool patadaabajo=false;
		Animator animacion;
		bool cubrir=false;
		public static bool salto=false;
		public static bool cubrio=false;
		
		/// <summary>
		/// Flags that other scripts can set; golpeadopoder, caido and golpesimple request damage,
		/// and all of them are cleared each second.
		/// </summary>
		public static bool especial=false;
		public static bool golpeadopoder=false;
		public static bool kameja=false;
		public static bool caido=false;
		public static bool victoria=false;
		private float Tiempo3;
		
		public static bool golpesimple=false;
		bool golpeefecto=false;
		
		/// <summary>
		/// Paired with golpeefecto around egolpe: a spawn sets golpedestruido false, and the
		/// cleanup destroys egolpe once and re-enables spawning.
		/// </summary>
		bool golpedestruido=false;
		float Tiempo1=0;
		public static bool kameja1=false;
		/// <summary>
		/// Limits reading input to one press per 0.2-second window; the cleanup in Update resets
		/// it.
		/// </summary>
		bool tocada=false;
		bool animapatada=false;
		private float tiempopatada=0;
		/// <summary>
		/// animacaido holds for 1.5 seconds after a caido hit and keeps most action buttons from
		/// working.
		/// </summary>
		bool animacaido=false;
		private float tiempocaido=0;
		/// <summary>
		/// The especial button sets vaespecial; Update turns it into especial one second later.
		/// </summary>
		bool vaespecial=false;
		private float tiempoespe=0;
		// Use this for initialization
		void Start () {
				vida=700;
				presionocubrir= botoncubrir.GetComponent<BoxCollider2D>();
				presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
				presionoatras=botonatras.GetComponent<BoxCollider2D>();
				presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
				presionobloquear= botonbloquear.GetComponent<BoxCollider2D>();
				presionopuño=botonpuño.GetComponent<BoxCollider2D>();
				presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
				presionopoder= botonpoder.GetComponent<BoxCollider2D>();presionoenergia= botonenergia.GetComponent<BoxCollider2D>();
				// The object named enemy3 must exist, because its position is read every frame
				// while fighting.
				positionenemy=GameObject.Find("enemy3");
				animacion=GetComponent<Animator>();
				animacion.SetBool("nuevo",true);
		}
		
		// Update is called once per frame
		void Update () {
				// Forces the height to -1.6 on every frame, overriding any vertical movement.
				transform.position=new Vector3(transform.position.x,-1.6f,0f);
				if(vaespecial){
						tiempoespe+= 1.0f * Time.deltaTime;
						// For example, with frames of 0.02 seconds the flag rises on the 51st
						// frame, when tiempoespe first exceeds 1.
						if(tiempoespe>1){
								especial=true;
								vaespecial=false;
								tiempoespe=0;
						}
				}
				if(animacaido){
						tiempocaido+= 1f * Time.deltaTime;
						if(tiempocaido>1.5f){
								animacaido=false;
								tiempocaido=0;
						}
				}
				// The puño button starts this timer; after 0.5 seconds patadaabajo is raised,
				// which keeps the patadaabajo button disabled until the one-second reset.
				if(animapatada){
						tiempopatada+= 1f * Time.deltaTime;
						if(tiempopatada>0.5f){
								patadaabajo=true;
								tiempopatada=0;animapatada=false;
								
						}
				}
				// The cleanup runs every 0.2 seconds regardless of input. It removes egolpe and
				// psespada, drops all action bools and clears tocada, so each triggered animation
				// lasts at most one window.
				Tiempo1+=1f*Time.deltaTime;
				if(Tiempo1>0.2f){
						// Without this guard, a later cleanup would call Destroy on an egolpe that
						// was already removed, and golpeefecto would not be freed for the next
						// hit.
						if(!golpedestruido){
								Destroy(egolpe);
								golpedestruido=true;
								golpeefecto=false;
						}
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
				// Three outcomes: fight while vida is positive and victoria is unset; win while
				// victoria is set; mareado once vida is zero or below.
				if(vida>0){
						if(!victoria){
								x=transform.position.x;
								y=transform.position.y;
								xg=positionenemy.transform.position.x;
								dx=xg-x;
								// Holds the fighter 0.5 units left of the enemy. If the enemy is
								// at 1 and the fighter at 0.8, then 0.8 > 0.5, and the fighter
								// steps back to 0.3.
								if(x>(xg-0.5f)){
										transform.position=new Vector3(transform.position.x-0.5f,transform.position.y,0f);
								}
								// Left limit: any x below -6, such as -7, resets to -5.
								if(x<-6){
										transform.position=new Vector3(-5,transform.position.y,0f);
								}
								tocandopantalla();
								// A cubrio block discards the request only in effect. The flag
								// stays raised and is cleared by the next one-second reset at the
								// same moment as cubrio.
								if(golpeadopoder){
										if(!cubrio){	
												animacion.SetBool("golpeado",true);
												golpeadopoder=false;vida=vida-5;vidacontroles.cadena=vida;
										}
								}
								// Costs 7 vida, locks actions for 1.5 seconds through animacaido
								// and spawns egolpe if none is alive.
								if(caido){
										if(!cubrio){	
												animacion.SetBool("noqueado",true);
												
												animacaido=true;vida=vida-7;vidacontroles.cadena=vida;
												caido=false;
												
												if(!golpeefecto){
														egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6), egolperbase.transform.rotation);
														golpeefecto=true;
														golpedestruido=false;
												}}
								}
								// Costs 3 vida and spawns the same egolpe effect offset by +0.5 in
								// x and +2 in y at z -6.
								if(golpesimple){
										if(!cubrio){	
												animacion.SetBool("golpeado",true);
												vida=vida-3;vidacontroles.cadena=vida;
												caido=false;
												golpesimple=false;
												if(!golpeefecto){
														egolpe=(GameObject)Instantiate(egolper,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6), egolperbase.transform.rotation);
														golpeefecto=true;
														golpedestruido=false;
												}
										}
								}
								// Every second all shared flags and cubrir reset. This bounds how
								// long a block, a pending hit or a patada lockout lasts.
								Tiempo+=1f*Time.deltaTime;
								if(Tiempo>=1f){
										Tiempo=0;golpe=false;patadaabajo=false;cubrir=false;kameja1=false;especial=false;cubrio=false;salto=false;golpesimple=false;caido=false;golpeadopoder=false;}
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
						
						// Tells the enemy33 script that it has won.
						enemy33.victoria=true;
						// Counts only while vida is zero or below; once it passes 5 seconds scene
						// index 2 loads.
						Tiempo3+=1f*Time.deltaTime;
						if(Tiempo3>5){
								Application.LoadLevel(2);
						}
				}
		}
		/// <summary>
		/// Handles one press: it tests the press point against each button collider and then sets
		/// tocada, skipping all work while tocada is already set.
		/// </summary>
		public void tocandopantalla(){
				if(!tocada){
						int fingerCount = 0;
						foreach (Touch touch in Input.touches)
						{
								// Ended and cancelled touches are left out of the count, so only
								// fingers still down count.
								if (touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
										fingerCount++;
						}
						// Passes on any finger still down or on the frame the left mouse button is
						// pressed. A held touch therefore repeats once per 0.2-second window.
						if (fingerCount > 0 || Input.GetMouseButtonDown(0))
						{
								// The world point is always taken from Input.mousePosition with
								// the main camera, and only x and y are kept.
								Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
								Vector2 touchPos = new Vector2(worldPoint.x, worldPoint.y);
								// The tests are independent, not else-if, so a point inside
								// several colliders triggers each of those buttons.
								if(presionoenergia.OverlapPoint(touchPos))
								{
										kamejaki=(GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
								}
								// The psespada effect is spawned whenever none exists, even if
								// golpe or animacaido blocks the patada animation.
								if(presionocubrir.OverlapPoint(touchPos))
								{if(!golpe && !animacaido){
												animacion.SetBool("patada",true);golpe=true;
										}
										if(!espadaefecto){
												psespada=(GameObject)Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6), egolperbase.transform.rotation);
												espadaefecto=true;}
								}
								if(presionocaminar.OverlapPoint(touchPos))
								{
										animacion.SetBool("camina",true);
								}
								if(presionoatras.OverlapPoint(touchPos))
								{
										animacion.SetBool("atras",true);
										// Compares the x saved at the start of this frame, before
										// Update's push-back moves.
										if(x<-6){
												transform.position=new Vector3(-6,transform.position.y,0f);
										}
								}
								if(presionopatadabajo.OverlapPoint(touchPos))
								{
										if(!animacaido && !patadaabajo){
												animacion.SetBool("patadaabajo",true);patadaabajo=true;if(!espadaefecto){
														psespada=(GameObject)Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6), egolperbase.transform.rotation);
														espadaefecto=true;
														}}
								}
								// cubrio makes Update ignore all damage requests until the
								// one-second reset clears it.
								if(presionobloquear.OverlapPoint(touchPos))
								{
										animacion.SetBool("cubrir",true);cubrir=true;cubrio=true;
										
								}
								// Without golpe the puño bool and animapatada are set; the
								// psespada effect only requires animacaido to be false.
								if(presionopuño.OverlapPoint(touchPos))
								{if(!animacaido){
												if(!golpe){
														animacion.SetBool("puño",true);animapatada=true;}
												if(!espadaefecto){
														psespada=(GameObject)Instantiate(sespada,new Vector3(transform.position.x+0.5f,transform.position.y+2,-6), egolperbase.transform.rotation);
														espadaefecto=true; }
								}
								}
								// The especiales object appears at the enemy's x, five units above
								// the fighter.
								if(presionoataquee.OverlapPoint(touchPos))
								{if(!animacaido && !golpe){
												animacion.SetBool("especial",true);
												especialki=(GameObject)Instantiate(especiales,new Vector3(xg,transform.position.y+5,0), poderbase.transform.rotation);
												vaespecial=true;
										}
								}
								// kameja1 permits one power launch until the one-second reset
								// clears it.
								if(presionopoder.OverlapPoint(touchPos))
								{if(!animacaido  && !kameja1){
												animacion.SetBool("kameja",true);kameja1=true;
												kamejaki=(GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0), poderbase.transform.rotation);
												poder1=(GameObject)Instantiate(poderk,new Vector3(transform.position.x+2f,transform.position.y+2f,0f), poderbase.transform.rotation);
												// Applies a force of 500 along x to send poderk to
												// the right; poderk needs a Rigidbody2D.
												poder1.rigidbody2D.AddForce(new Vector2(500,0));
										}
								}
								// Reached only after a press was detected; with no press, input is
								// checked again on the next frame.
								tocada=true;
						}
				}
		}
}
