/*
 * Runs one fighter against an opponent found by name. Each frame, Update reads the opponent's x
 * position, picks random actions by setting Animator bools, and takes damage signalled through
 * static flags on controlador73. Timers built from Time.deltaTime pace the loop: one reopens the
 * melee roll every second, one clears the action bools about every 0.2 seconds, and one removes
 * the hit effect. Each hit copies health into vidaenemy.cadena. At zero health the fighter stays
 * in the mareado state, sets controlador73.victoria, and loads scene 3 five seconds later.
 */
using UnityEngine;

public class enemy73 : MonoBehaviour {
	
	private Animator animacion;
	/// <summary>
	/// Static, so every instance and other scripts share it. It is written later in Update, so the
	/// range tests at the top of Update see last frame's value.
	/// </summary>
	public static float x =0;
	public static float y ;
	
	//enemigo
	private float xg;
	/// <summary>
	/// Signed gap of x minus the opponent's x. For example, x=3 and xg=0 give 3, which falls in the
	/// melee band below 4.
	/// </summary>
	private float dx;
	/// <summary>
	/// Seconds since the melee roll last reopened. At 1.0 it resets terminado, kameja, salto and
	/// adelante.
	/// </summary>
	private float Tiempo;
	
	//efecto
	private float Tiempo1;
	private float Tiempo3;
	private bool golpeefecto;
	/// <summary>
	/// True while no hit effect is waiting to be removed. A hit sets it false, and the next
	/// half-second check destroys golper and sets it back.
	/// </summary>
	private bool golpedestruido=true;
	
	//vida
	private int vida=10000;
	
	//movimiento
	private bool kameja=true;
	/// <summary>
	/// Set by other code. Each true value costs 20 health once and is then cleared below.
	/// </summary>
	public static  bool golpeadopoder;
	private float accion;
	public static  bool salto;
	
	//ataque
	public static bool cubrio;
	private float accion2;
	private float accion3;
	private float accion4;
	private float Tiempo2;
	public static  bool ataque;
	private bool adelante;
	private bool limite;
	/// <summary>
	/// Gates the melee roll. A roll clears it and the one-second timer sets it again, so at most
	/// one roll happens per second.
	/// </summary>
	private bool terminado=true;
	public static bool patadaabajo;
	/// <summary>
	/// Looked up once in Start and read every frame. If no object has the name, Find returns null
	/// and the x lookup in Update throws.
	/// </summary>
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	
	//victoria
	public static bool victoria;
	
	//atras
	private bool vaatras;
	private float tiempoatras;
	
	//caido
	private bool concaido;
	private float tiempocaido;
	private float trespecial;

	// Use this for initialization
	void Start () 
	{
		
		animacion = GetComponent<Animator>();
		positionenemy=GameObject.Find("enemy70");
		// Overrides the 10000 set at the declaration, so the fight starts at 1500 health: 75 power
		// hits of 20, or 250 patadaabajo hits of 6.
		vida=1500;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pins height to -0.79 and depth to 0 every frame, so only x ever changes.
		transform.position=new Vector3(transform.position.x,-0.79f,0);
		//posision al final de la escena
		
		if(vida>0)
		{
		
			if(victoria==false)
			{
		
				// Uses x and xg from the previous frame. With xg=0, x=1.5 sets limite and stops
				// walking. x=0.5 also passes the next test and is pushed one unit right, to 1.5.
				if(x<xg+2)
				{
					limite=true;
					animacion.SetBool("camina",false);
	
				}else{limite=false;}
	
			
				if(x<xg+1)
				{
			
					transform.position=new Vector3(transform.position.x+1,transform.position.y,0);
					limite=true;
				}
		
		
		
				// Answers a controlador73.kameja request with one roll per frame: below 0.3
				// covers, 0.4 to 0.8 jumps, and 0.8 to 0.9 fires if kameja is false. A roll in 0.3
				// to 0.4, a roll from 0.9 up, or a blocked fire leaves the request set, so it is
				// rolled again next frame.
				if(controlador73.kameja==true)//kameja
				{
			
					accion=Random.value;
					if(accion<0.3f)
					{
						animacion.SetBool("cubrir",true);
						cubrio=true;
						controlador73.kameja=false;
					}
					if(accion>=0.4f&&accion<0.8f)
					{
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador73.kameja=false;
					}
					if(accion>=0.8f&&accion<0.9f)
					{
						if(kameja==false)
						{
						
							animacion.SetBool("kameja",true);
							kameja=true;
							// The projectile spawns one unit left and two units up, then a force
							// of 500 pushes it toward lower x.
							podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1.0f,transform.position.y+2.0f,0),podertbase.transform.rotation);
							kamejaef=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
							podert1.rigidbody2D.AddForce(new Vector2(-500,0));
							controlador73.kameja=false;
						}
					}
			
				}
		
		
		//--------caido
			
			
			if(concaido)
			{
				// Counts seconds after an especial. Past 0.8 it raises controlador73.caido once
				// and stops counting.
				tiempocaido=tiempocaido+1.0f*Time.deltaTime;
				if(tiempocaido>0.8)
				{controlador73.caido=true;
				concaido=false;
				tiempocaido=0;
				}
				
			}
			
		
		//------recibe el poder-------------------------
		
		
			if(golpeadopoder)
			{
				// Cleared before the damage is applied, so one signal removes 20 health exactly
				// once.
				golpeadopoder=false;
				animacion.SetBool("golpeado",true);
				vida=vida-20;
				vidaenemy.cadena=vida;
			
			}
		
		//-------------------atras
		
			tiempoatras=tiempoatras+1*Time.deltaTime;
			// tiempoatras keeps counting. After one second vaatras clears, which reopens both
			// decision blocks below.
			if(tiempoatras>1)
			{
			
				vaatras=false;
			
			}
		
		
		
		//-------------------destruir efecto---------------------------
		
		
			Tiempo1=Tiempo1+1.0f*Time.deltaTime;
			// The check runs on a fixed half-second cycle, not half a second after the hit, so an
			// effect lives between 0 and 0.5 seconds.
			if(Tiempo1>0.5f)
			{
			
				if(golpedestruido==false)
				{
			
					Destroy(golper);
					golpedestruido=true;
					golpeefecto=false;
				}
				Tiempo1=0;
			
			}
		
		 
		 
		 
		//----------------------------------------
		
			Tiempo2=Tiempo2+1.0f*Time.deltaTime;
			// Tiempo2 resets here at 0.2, so about every 0.2 seconds all action bools, cubrio and
			// ataque are cleared. This means a cover lasts at most about 0.2 seconds.
			if(Tiempo2>=0.2f&&Tiempo2<2.0f)
			{
				animacion.SetBool("patada",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("patada",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("patadaabajo",false);
				animacion.SetBool("atras",false);
				cubrio=false;
				ataque=false;
				Tiempo2=0;
			}
		
	
		
		 //--------------tiempo----------------------
		
			Tiempo=Tiempo+1.0f*Time.deltaTime;
			if(Tiempo>=1.0f)
			{
				
				terminado=true;
				Tiempo=0;
				kameja=false;
				salto=false;
				adelante=false;
			}
		
		
			// Published before the clamp below, so a value above 6 is shared for this frame while
			// the transform is set back to 6.
			x=transform.position.x;
			y=transform.position.y;
		
			if(x>6)
			{
				transform.position=new Vector3(6,transform.position.y,0);
			}
  
			xg=positionenemy.transform.position.x;
	
			dx=x-xg;
		
	
		
	
			// The melee roll within 4 units works as follows: up to 0.2 steps back; 0.2 to 0.4 and
			// 0.5 to 0.6 use especial (30% in all); 0.4 to 0.5 uses patadaabajo; 0.6 to 0.7 uses
			// puño; 0.7 to 0.8 and above 0.9 use patada; 0.8 to 0.9 covers. While
			// controlador73.especial is set, terminado is used up but nothing is chosen.
			if(dx<4&&terminado&&vaatras==false)
			{
				terminado=false;
			
				if(controlador73.especial==false)
				{
			
					accion3=Random.value;
					if(accion3<=0.2)
					{
						animacion.SetBool("atras",true);
						vaatras=true;
						tiempoatras=0;
					}
					if(accion3>0.2&&accion3<=0.4)
					{
						animacion.SetBool("especial",true);
						// Arms the 0.8-second caido timer above.
						concaido=true;
						kamejaef=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
						especialef=(GameObject)Instantiate(efectoespecial,new Vector3(transform.position.x-2,transform.position.y+5,1),golpebase.transform.rotation);
						especialef2=(GameObject)Instantiate(efectoespecial2,new Vector3(transform.position.x-2,transform.position.y+5,0),golpebase.transform.rotation);
					}
					if(accion3>0.4&&accion3<=0.5)
					{
						animacion.SetBool("patadaabajo",true);
						ataque=true;
						// Only patadaabajo and puño raise controlador73.golpesimple. The patada
						// branches do not.
						controlador73.golpesimple=true;
					}
					if(accion3>0.5&&accion3<=0.6)
					{
						animacion.SetBool("especial",true);
						concaido=true;
						kamejaef=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
						especialef=(GameObject)Instantiate(efectoespecial,new Vector3(transform.position.x-2,transform.position.y+5,1),golpebase.transform.rotation);
						especialef2=(GameObject)Instantiate(efectoespecial2,new Vector3(transform.position.x-2,transform.position.y+5,0),golpebase.transform.rotation);
					
					}
				
					if(accion3>0.6&&accion3<=0.7)
					{
						animacion.SetBool("puño",true);
						ataque=true;
						controlador73.golpesimple=true;
					}
					if(accion3>0.7&&accion3<=0.8)
					{
						animacion.SetBool("patada",true);
						ataque=true;
					}
					if(accion3>0.8&&accion3<=0.9)
					{
						animacion.SetBool("cubrir",true);
						cubrio=true;
					
					}
					if(accion3>0.9&&accion3<=1.0)
					{
						animacion.SetBool("patada",true);
						ataque=true;
					
					}
				}
						
			}
	
		
			// Beyond 4 units it rolls every frame: below 0.4 walks unless limite or kameja is set,
			// 0.4 to 0.7 idles, and 0.7 to 0.9 fires if it is neither walking nor already firing
			// this second. A gap of exactly 4 matches neither this block nor the melee one.
			if(dx>4&&vaatras==false)
			{
			
				accion4=Random.value;
			
				if(accion4<0.4f&&kameja==false&&limite==false)
				{
					animacion.SetBool("camina",true);
					adelante=true;
				}
			
				if(accion4>=0.4f&&accion4<0.7f)
				{
					animacion.SetBool("camina",false);
					animacion.SetBool("kameja",false);
				}
				
				if(accion4>=0.7f&&accion4<=0.9f)
				{
					
					if(kameja==false&&adelante==false)
					{
						animacion.SetBool("kameja",true);
						kameja=true;
						kamejaef=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
						podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1.0f,transform.position.y+2.0f,0),podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
					}
				}
			
			
			
			
			}
		
			
		
		
			// Incoming hits are checked by distance band: especial within 3 costs 2, golpe within
			// 2 costs 1, and patadaabajo within 2 costs 6. Covering blocks especial and
			// patadaabajo and leaves their flags set until cubrio clears.
			if(dx<3&&controlador73.especial&&cubrio==false)//pegou con especial
			{
			
				animacion.SetBool("noqueado",true);
				controlador73.especial=false;
				vida=vida-2;
				vidaenemy.cadena=vida;
				if(golpeefecto==false)
				{
					golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2.0f,-4),golpebase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
			}
		
			if(dx<2&&controlador73.golpe)//pegou con un golpe
			{
				// A covered golpe takes no damage, but it still shows the effect and uses up the
				// flag.
				if(cubrio==false)
				{
					animacion.SetBool("golpeado",true);
					vida=vida-1;
					vidaenemy.cadena=vida;
				}
				if(golpeefecto==false)
				{
					golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2.0f,-4),golpebase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
				controlador73.golpe=false;
			}
		
			if(dx<2&&controlador73.patadaabajo&&cubrio==false)//pegaron con la patada
			{
			
				
				animacion.SetBool("golpeado",true);
				vida=vida-6;
				vidaenemy.cadena=vida;
				controlador73.patadaabajo=false;
				if(golpeefecto==false)
				{
					golper=(GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2.0f,-4),golpebase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;
				}
			}
		}else
			{
				// With victoria set, only the win state plays, and all timers and hit checks are
				// skipped.
				animacion.SetBool("patada",false);
				animacion.SetBool("noqueado",false);
				animacion.SetBool("golpeado",false);
				animacion.SetBool("brincar",false);
				animacion.SetBool("cubrir",false);
				animacion.SetBool("kameja",false);
				animacion.SetBool("especial",false);
				animacion.SetBool("patada",false);
				animacion.SetBool("puño",false);
				animacion.SetBool("patadaabajo",false);
				animacion.SetBool("atras",false);
				animacion.SetBool("win",true);
			}
		}else
	{
		
		// At zero or less health this branch runs every frame, and Tiempo3 adds up until scene 3
		// loads after 5 seconds.
		animacion.SetBool("patada",false);
		animacion.SetBool("noqueado",false);
		animacion.SetBool("golpeado",false);
		animacion.SetBool("brincar",false);
		animacion.SetBool("cubrir",false);
		animacion.SetBool("kameja",false);
		animacion.SetBool("especial",false);
		animacion.SetBool("patada",false);
		animacion.SetBool("puño",false);
		animacion.SetBool("patadaabajo",false);
		animacion.SetBool("atras",false);
		animacion.SetBool("mareado",true);
		controlador73.victoria=true;
		Tiempo3=Tiempo3+1f*Time.deltaTime;
		if(Tiempo3>5)
		{
			Application.LoadLevel(3);
		}
	}
	}
	
	
	
}
