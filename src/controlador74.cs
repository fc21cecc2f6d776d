/*
 * Runs a touch-controlled fighter facing the scene object named "warrior71", applying the same
 * per-frame routine of height pinning, distance keeping, button reading and flag-driven damage. A
 * 0.2-second cycle resets animator bools, destroys short-lived effects and re-arms input, and a
 * separate 1-second cycle clears the public static attack, block and hit flags. Health is mirrored
 * to vidacontroles.cadena after each hit; at zero the fighter plays its dizzy pose, sets
 * enemy74.victoria and loads scene index 2 after five seconds.
 */
using UnityEngine;

public class controlador74 : MonoBehaviour {
	GameObject positionenemy;
	GameObject poder1;
	GameObject kamejaki;
	GameObject especialki;
	GameObject psespada;
	GameObject psespada2;
	/// <summary>
	/// Public static position, refreshed only while health is above zero and victoria is false, so
	/// it holds the last live position afterwards.
	/// </summary>
	public static float x=0f;
	public static float y;
	float xg;
	float dx;
	float Tiempo;
	public GameObject egolper,egolperbase;
	public GameObject sespada,sespada2;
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
	bool espadaefecto=false;
	/// <summary>
	/// Shared static state: button presses here set attack flags such as golpe and patadaabajo,
	/// Update consumes the hit flags golpeadopoder, caido and golpesimple, and the 1-second reset
	/// clears all of them except kameja and victoria.
	/// </summary>
	public static bool golpe=false;
	public static bool patadaabajo=false;
	Animator animacion;
	bool cubrir=false;
	public static bool salto=false;
	public static bool cubrio=false;
	public static bool especial=false;
	public static bool golpeadopoder=false;
	public static bool kameja=false;
	public static bool caido=false;
	public static bool victoria=false;
	float Tiempo3=0f;
	public static bool golpesimple=false;
	bool golpeefecto=false;
	bool golpedestruido=false;
	float Tiempo1;
	public static bool kameja1=false;
	/// <summary>
	/// Guards input so that at most one button read happens per 0.2-second window.
	/// </summary>
	bool tocada=false;
	bool animapatada;
	float tiempopatada=0f;
	bool animacaido=false;
	float tiempocaido=0f;
	bool vaespecial=false;
	float tiempoespe=0;
	/// <summary>
	/// Overwritten with 700 in Start, which is the real starting health.
	/// </summary>
	int vida=1000;




	
	// Use this for initialization
	void Start () 
	{
		vida = 700;
		presionocubrir= botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras=botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear=botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño=botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
		presionopoder=botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia=botonenergia.GetComponent<BoxCollider2D>();
		// Needs an active object named "warrior71": GameObject.Find returns null if none exists,
		// and its position is read on every live frame.
		positionenemy = GameObject.Find ("warrior71");
      	animacion = GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
	}


	void Update () 
	{
		// The fixed height of -0.79 and depth of 0 are reapplied each frame, overriding any
		// vertical motion.
		transform.position=new Vector3(transform.position.x, -0.79f, 0 );
		// The special raises the shared especial flag only after more than one second, not at the
		// moment of the press.
		if(vaespecial)
		{
			tiempoespe+=1*Time.deltaTime;
			if(tiempoespe>1)
			{
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		// The knockdown lockout lasts just over 1.5 seconds; during it every attack button is
		// ignored, while walking, back and block still work.
		if(animacaido)
		{
			tiempocaido+=1f*Time.deltaTime;
			if(tiempocaido>1.5f)
			{
				animacaido=false;
				tiempocaido=0;
			}
		}
		// Half a second after a punch press, patadaabajo is raised, so the punch signals through
		// the low-kick flag.
		if(animapatada)
		{
			tiempopatada+=1*Time.deltaTime;
			if(tiempopatada>0.5f)
			{
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}
		}
		// The 0.2-second cycle destroys the hit effect once per spawn, removes the sword effect,
		// resets every action bool and clears tocada; a new button read can then restart the
		// animations.
		Tiempo1+=1*Time.deltaTime;
		if(Tiempo1>0.2f)
        {
			if(!golpedestruido)
			{
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;
			}
			if(espadaefecto)
			{
				Destroy(psespada);
				espadaefecto=false;
				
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
		// Alive and fighting, alive with victoria set (win pose), or health at zero (dizzy pose
		// and defeat).
		if(vida>0)
		{
			if(victoria==false)
			{
				x=transform.position.x;
				y=transform.position.y;
				xg=positionenemy.transform.position.x;
				dx=xg-x;
				// Enforces a half-unit gap to the opponent: with the opponent at 0 and the fighter
				// at -0.2, -0.2 > -0.5, so it moves to -0.7.
				if(x>xg-0.5f)
				{
					transform.position=new Vector3(transform.position.x-0.5f, transform.position.y, 0 );
				}
				if(x<-6f)
				{
					transform.position=new Vector3(-5, transform.position.y, 0 );
				}
				tocandopantalla();
				// While cubrio is set, incoming hit flags are neither applied nor cleared until
				// the 1-second reset. Otherwise a power hit costs 5, a knockdown 7 plus the
				// lockout, and a simple hit 3; e.g. 700 drops to 697 after one simple hit.
				if(golpeadopoder==true)
				{
					if(cubrio!=true)
					{
						animacion.SetBool("golpeado",true);
						golpeadopoder=false;
						vida=vida-5;
						vidacontroles.cadena=vida;
					}
				}
				if(caido==true)
				{
					if(cubrio!=true)
					{
						animacion.SetBool("noqueado",true);
						animacaido=true;
						vida=vida-7;
						vidacontroles.cadena=vida;
						caido=false;
						// Only one hit effect exists at a time, because golpeefecto stays true
						// until the 0.2-second cycle destroys it.
						if(!golpeefecto)
						{
							egolpe=(GameObject)Instantiate(egolper, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
							golpeefecto=true;
							golpedestruido=false;
						}
					}
				}
				if(golpesimple==true)
				{
					if(cubrio!=true)
					{
						animacion.SetBool("golpeado",true);
						vida=vida-3;
						vidacontroles.cadena=vida;
						caido=false;
						golpesimple=false;
						if(!golpeefecto)
						{
							egolpe=(GameObject)Instantiate(egolper, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
							golpeefecto=true;
							golpedestruido=false;
						}
					}
				}
				// The 1-second reset ends blocking and re-enables the golpe- and kameja1-gated
				// attacks.
				Tiempo+=1*Time.deltaTime;
				if(Tiempo>=1)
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
			else
			{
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
		else
		{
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
			// enemy74.victoria is set on every defeated frame, and after more than 5 seconds the
			// scene with build index 2 is loaded.
			enemy74.victoria=true;
			Tiempo3+=1*Time.deltaTime;
			if(Tiempo3>5)
			{
				Application.LoadLevel(2);
			}
		}
	}

	/// <summary>
	/// Tests one screen point, Input.mousePosition converted by the main camera, against every
	/// button collider; each collider that contains it triggers its action in the same call.
	/// </summary>
	public void tocandopantalla()
	{
		if (tocada==false) 
		{
			int i = 0;
			//Cuento pulsaciones
			foreach(Touch t in Input.touches)
			{
				//Si la pulsación se acaba de iniciar o está en movimiento consideramos que el botón sigue siendo pulsado
				if(t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled)
				{i++;}
			}
			
			//Si el numero de pulsaciones es mayor que 0 o si en ordenador si sucede el clic del ratón
			if (i > 0 || Input.GetMouseButtonDown(0)) 
			{      
				//comprobamos si el BoxCollider2D está dentro de alguna de las pulsaciones
				Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Vector2 touchPos = new Vector2 (wp.x, wp.y);
				var presiono= presionocubrir.OverlapPoint(touchPos);
				var pcaminar=presionocaminar.OverlapPoint(touchPos);
				var patras=presionoatras.OverlapPoint(touchPos);
				var ppatadaabajo=presionopatadabajo.OverlapPoint(touchPos);
				var pbloquear=presionobloquear.OverlapPoint(touchPos);
				var ppuño=presionopuño.OverlapPoint(touchPos);
				var pataque=presionoataquee.OverlapPoint(touchPos);
				var ppoder=presionopoder.OverlapPoint(touchPos);
				var penergia=presionoenergia.OverlapPoint(touchPos);
				// Each accepted read on the energy button spawns another kamejaes effect, with
				// nothing gating it.
				if(penergia)
				{
					kamejaki=(GameObject)Instantiate(kamejaes, new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation);
				}
				// The kick sets golpe, blocking repeat kicks, the punch animation and the special
				// until the 1-second reset; a sword effect is spawned only if none is alive.
				if(presiono)
				{
					if(!golpe)
					{
						if(!animacaido)
						{
						animacion.SetBool("patada",true);
						golpe=true;
						}
					}
					if(!espadaefecto)
					{
						psespada=(GameObject)Instantiate(sespada, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
						espadaefecto=true;
					}
				}
				if(pcaminar)
				{
					animacion.SetBool("camina",true);
				}
				// Uses this frame's x from Update, so a fighter that was past -6 ends at -6, not
				// the -5 that Update set.
				if(patras)
				{
					animacion.SetBool("atras",true);
					if(x<-6f)
					{
						transform.position=new Vector3(-6, transform.position.y, 0 );
					}
				}
				if(ppatadaabajo)
				{
					if(animacaido!=true)
					{
						if(patadaabajo==false)
						{
						animacion.SetBool("patadaabajo",true);
						patadaabajo=true;
						if(!espadaefecto)
						{
							psespada=(GameObject)Instantiate(sespada, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
							espadaefecto=true;
						}
						}
					}
				}
				// cubrio makes Update ignore all incoming hit flags until the 1-second reset
				// clears it.
				if(pbloquear)
				{
					animacion.SetBool("cubrir",true);
					cubrir=true;
					cubrio=true;
				}
				// The punch leaves golpe unset and signals later through animapatada.
				if(ppuño)
				{
					if(animacaido==false)
					{
						if(!golpe)
						{
							animacion.SetBool("puño",true);
							animapatada=true;
						}
						if(!espadaefecto)
						{
							psespada=(GameObject)Instantiate(sespada, new Vector3(transform.position.x+0.5f,transform.position.y+2f,-6), egolperbase.transform.rotation);
							espadaefecto=true;
						}
					}
				}
				// Spawns the special effect at the opponent's x and the fighter's own height, then
				// starts the one-second wait before especial is raised.
				if(pataque)
				{
					if(animacaido==false)
					{
						if(!golpe)
						{
							animacion.SetBool("especial",true);
							especialki=(GameObject)Instantiate(especiales, new Vector3(xg,transform.position.y,0f), poderbase.transform.rotation);
							vaespecial=true;
						}
					}
				}
				// At most one power shot per 1-second cycle, through kameja1: a charge effect
				// spawns at the fighter and a projectile two units left and two up, which then
				// receives a force of 200 to the right on its Rigidbody2D.
				if(ppoder)
				{
					if(animacaido==false)
					{
						if(kameja1==false)
						{
							animacion.SetBool("kameja",true);
							kameja1=true;
							kamejaki=(GameObject)Instantiate(kamejaes, new Vector3(transform.position.x,transform.position.y,0f), poderbase.transform.rotation);
							poder1=(GameObject)Instantiate(poderk, new Vector3(transform.position.x-2,transform.position.y+2,0), poderbase.transform.rotation);
							poder1.rigidbody2D.AddForce(new Vector2(200,0));
						}
					}
				}
				// Set only after a touch or click was handled, so input-free frames keep polling.
				tocada=true;
			}
		}
	}
}
