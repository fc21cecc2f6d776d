/*
 * Drives a second touch-controlled fighter that stays idle until controlador1.evoluciono becomes
 * true; on that first frame it moves to controlador1.posicionfinal, sets transformado and destroys
 * the object named "warrior". From then on each frame advances timers, reads input via
 * tocandopantalla, applies damage from public static hit flags unless cubrio is set, and clears
 * animator bools every 0.2 s. An energy meter is added: the attack button charges 300 per press
 * into energia1.cadena, and the projectile costs 1000. On defeat enemyt wins and scene 1 loads
 * after five seconds.
 */
using UnityEngine;

public class controladorx : MonoBehaviour {

	/// <summary>
	/// Public static and updated every frame, even before the evolution flag is set.
	/// </summary>
	public static float x=0;
	public static float y;
	float xg;
	float dx;
	float Tiempo = 0f;
	/// <summary>
	/// Energy starts at 0 and is not touched by the one-second reset, so charges accumulate across
	/// presses.
	/// </summary>
	float energia;
	
	/// <summary>
	/// Replaced by 700 in Start.
	/// </summary>
	int vida=1000;

	GameObject positionenemy;
	
	GameObject poder1;

	public GameObject egolper;
	public GameObject egolperbase;

	public GameObject sespada;
	public GameObject sespada2;

	GameObject egolpe;
	public GameObject balla;
	public GameObject ki2;
		
	GameObject kamejaki;
	GameObject especialki;
	GameObject psespada;
	GameObject psespada2;
		GameObject especialki2;
	GameObject denemy;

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
	
	public static bool golpe=false;
	public static bool patadaabajo=false;
	
	Animator animacion;
	bool cubrir=false;
	
	public static bool salto=false;
	public static bool cubrio = false;
	
	public static bool especial = false;
	
	public static bool golpeadopoder = false;
	
	public static bool kameja = false;
	
	public static bool caido = false;
	
	public static bool victoria = false;
	
	float Tiempo3=0f;
	
	public static bool golpesimple = false;
	bool golpeefecto = false;
	bool golpedestruido = false;
	
	float Tiempo1 = 0f;
	
	public static bool kameja1 = false;
	
	/// <summary>
	/// Set once a press is handled and cleared by the 0.2-s reset, limiting input to one press per
	/// window.
	/// </summary>
	bool tocada;
	
	bool animapatada =false;
	float tiempopatada = 0f;
	
	bool animacaido = false;
	float tiempocaido = 0f;
	
	bool vaespecial=false;
	float tiempoespe=0f;

	//para el rigi
	public static bool rigi =false;
	float k =0f;


	//para las energias
	bool kicargado = false;
	/// <summary>
	/// Clears kicargado every second so the charge effect can spawn again.
	/// </summary>
	float Tiempo8 =0f;
	float tiemporigi = 0f;
	
	public static bool evoluciono = false;
		/// <summary>
		/// One-shot guard so the evolution move and the "warrior" destruction happen a single time.
		/// </summary>
		bool movido = false;
		
		/// <summary>
		/// Public static; becomes true on the evolution frame.
		/// </summary>
		public static bool transformado = false;
	
	// Use this for initialization
	void Start () {
		// Starting health for the fight.
		vida = 700;
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D> ();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D> ();
		
		presionoatras = botonatras.GetComponent<BoxCollider2D> ();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D> ();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D> ();
		presionopuño = botonpuño.GetComponent<BoxCollider2D> ();
		presionoataquee= botonataquee.GetComponent<BoxCollider2D> ();
		presionopoder = botonpoder.GetComponent<BoxCollider2D> ();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D> ();
		
		// Opponent found by object name; its x is read every frame once the gate opens.
		positionenemy=GameObject.Find("demon");
		
		
		animacion = GetComponent<Animator> ();
		
		animacion.SetBool ("nuevo", true);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Read before the gate, so x tracks the position even while this fighter waits.
		x=transform.position.x;

		// Everything else in Update, including timers and health checks, runs only after
		// controlador1 sets evoluciono.
		if (controlador1.evoluciono) {
				if(movido==false && controlador1.evoluciono)
				{
					// Places the fighter on the ground line at y -0.79.
					transform.position = new Vector3(controlador1.posicionfinal,-0.79f,0);
					movido=true;
				transformado=true;
				denemy=GameObject.Find("warrior");
				Destroy(denemy);
			}
			x=transform.position.x;
			// Right limit: beyond 5.5 the fighter is put back at 5.
			if(x>5.5f)
			{
				transform.position= new Vector3(5,transform.position.y,0);
			}
			// rigi is public static; when raised, every action bool goes off and "gkameja" on,
			// then the flag is consumed; the 0.2-s reset turns "gkameja" off again.
			if(rigi)
			{
				animacion.SetBool ("gkameja", true);
				animacion.SetBool ("patada", false);
				animacion.SetBool ("evento", false);
				animacion.SetBool ("camina", false);
				animacion.SetBool ("brincar", false);
				animacion.SetBool ("atras", false);
				animacion.SetBool ("patadaabajo", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("kameja",false);
				animacion.SetBool ("golpeado", false);
				animacion.SetBool ("noqueado", false);
				animacion.SetBool ("gkameja", true);
				rigi=false;

				
			}


			// Pins y to -0.79 every frame, so vertical movement does not persist.
			transform.position = new Vector3(transform.position.x,-0.79f,0);

			// Special delay: especial becomes true one second after the button.
			if (vaespecial) {
			tiempoespe = tiempoespe + 1 * Time.deltaTime;
			if(tiempoespe>1)
			{
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		
		if(animacaido)
		{
			tiempocaido=tiempocaido+1* Time.deltaTime;
			if(tiempocaido>1.5f)
			{
				animacaido=false;
				tiempocaido=0;
			}
			
		}
		// Punch delay: patadaabajo is raised 0.5 s after the punch button.
		if(animapatada)
		{
			tiempopatada=tiempopatada+1* Time.deltaTime;
			if(tiempopatada>0.5f)
			{
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}
		}
			
		//desactivar energia
		Tiempo8 = Tiempo8 + 1 * Time.deltaTime;
		if (Tiempo8 > 1) {
			kicargado = false;
			Tiempo8 = 0;
	}
		Tiempo1 = Tiempo1 + 1 * Time.deltaTime;
		// Every 0.2 s: destroy the current hit effect once, turn off every action bool, "gkameja"
		// included, and accept the next press.
		if (Tiempo1 > 0.2f) {
			if(!golpedestruido)
			{
				Destroy (egolpe);
				golpedestruido=true;
				golpeefecto=false;
				
			}
			
				animacion.SetBool ("patada", false);
					animacion.SetBool ("evento", false);
					animacion.SetBool ("camina", false);
					animacion.SetBool ("brincar", false);
					animacion.SetBool ("atras", false);
					animacion.SetBool ("patadaabajo", false);
					animacion.SetBool ("cubrir", false);
					animacion.SetBool ("puño", false);
					animacion.SetBool ("especial", false);
					animacion.SetBool ("kameja",false);
					animacion.SetBool ("golpeado", false);
					animacion.SetBool ("noqueado", false);
					animacion.SetBool ("gkameja", false);


					tocada=false;
					
				Tiempo1=0;

			}
		if(vida>0)
		{
			if(!victoria)
			{
		
		y=transform.position.y;
		//la posicion x del enemigo
		xg=positionenemy.transform.position.x;
		//la distancia entre ellos
		dx=xg-x;
		
		
		//que guerrero1 no se meta en guerrero2
		if(x>xg-0.5)
		{
			// Keeps 0.5 units from the opponent; x is the value read before this frame's
			// right-edge clamp.
			transform.position= new Vector3(transform.position.x-0.5f,transform.position.y,0);
		}
		if(x<-6)
		{
			transform.position= new Vector3(-5,transform.position.y,0);
		}
		

		tocandopantalla();
		//caer con el poder
		if(golpeadopoder && cubrio==false)
		{
			// Power hit costs 5 health.
			animacion.SetBool("golpeado",true);
			golpeadopoder=false;
			vida=vida-5;
			vidacontroles.cadena=vida;
		}
		
		//caer al suelo guerrero 2 gana
		if(caido && cubrio ==false)
		{
			// Knockdown costs 7 health, starts the 1.5-s knocked-down window and spawns a hit
			// effect 0.5 right and 2 up, unless one is showing.
			animacion.SetBool("noqueado",true);
			animacaido=true;
			vida=vida-7;
			vidacontroles.cadena=vida;
			caido=false;
			if(!golpeefecto)
			{
				egolpe=((GameObject) Instantiate(egolper, new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation));
				golpeefecto=true;
				golpedestruido=false;
			}
			
		}
		//caer contra la pared
		if(golpesimple && cubrio==false)
		{
			// Simple hit costs 3 health, e.g. 700 becomes 697.
			animacion.SetBool("golpeado",true);
			vida=vida-3;
			vidacontroles.cadena=vida;
			caido=false;
			golpesimple=false;
			if(!golpeefecto)
			{
				egolpe=((GameObject) Instantiate(egolper, new Vector3(this.transform.position.x+0.5f,this.transform.position.y+2,-6),egolperbase.transform.rotation));
				golpeefecto=true;
				golpedestruido=false;
			}
			
		}
		
		
		//desactiva todo
		Tiempo=Tiempo+1*Time.deltaTime;
		// One-second reset of action and hit flags; energy and kicargado are left alone here.
		if (Tiempo >= 1f) {
									Tiempo=0;
									golpe= false;
									patadaabajo = false;
									cubrir = false;
									kameja1 = false;
									especial = false;
									cubrio = false;
									salto= false;
									golpesimple=false;
									caido=false;
									golpeadopoder=false;
								}
			
			}
			else
			{
				// Victory: every action bool off and "win" on, repeated each frame.
				animacion.SetBool ("patada", false);
						animacion.SetBool ("evento", false);
						animacion.SetBool ("camina", false);
						animacion.SetBool ("brincar", false);
						animacion.SetBool ("atras", false);
						animacion.SetBool ("patadaabajo", false);
						animacion.SetBool ("cubrir", false);
						animacion.SetBool ("puño", false);
						animacion.SetBool ("especial", false);
						animacion.SetBool ("kameja",false);
						animacion.SetBool ("golpeado", false);
						animacion.SetBool ("noqueado", false);
						animacion.SetBool("win",true);
			}
		}
		else
		{
			
						// Defeat: dizzy pose, and enemyt is flagged as winner.
						animacion.SetBool ("patada", false);
						animacion.SetBool ("evento", false);
						animacion.SetBool ("camina", false);
						animacion.SetBool ("brincar", false);
						animacion.SetBool ("atras", false);
						animacion.SetBool ("patadaabajo", false);
						animacion.SetBool ("cubrir", false);
						animacion.SetBool ("puño", false);
						animacion.SetBool ("especial", false);
						animacion.SetBool ("kameja",false);
						animacion.SetBool ("golpeado", false);
						animacion.SetBool ("noqueado", false);
						animacion.SetBool("mareado",true);
						enemyt.victoria=true;
						
						// After more than 5 s of defeat the scene with build index 1 loads.
						Tiempo3	= Tiempo3 + 1 * Time.deltaTime;
						if( Tiempo3 > 5)
						{
							Application.LoadLevel(1);
						}
			  
		}
		}
	}
	
	/// <summary>
	/// Same input handling as the other fighter, with an extra energy button and without a jump
	/// button test.
	/// </summary>
	public void tocandopantalla()
	{
		if (!tocada) {
				int i = 0;
				foreach (Touch touch in Input.touches) {
					if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
						i++;
				}
				if (i > 0 || Input.GetMouseButtonDown(0))
				{
					Vector3 screenPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					Vector2 pos = new Vector2 (screenPoint.x,screenPoint.y);
					bool botoncubrira = presionocubrir.OverlapPoint(pos);
					bool botoncaminara = presionocaminar.OverlapPoint(pos);
					bool botonatrasa = presionoatras.OverlapPoint(pos);
					bool botonpatadabajoa = presionopatadabajo.OverlapPoint(pos);
					bool botonbloqueara = presionobloquear.OverlapPoint(pos);
					bool botonpuñoa = presionopuño.OverlapPoint(pos);
					bool botonataquea = presionoataquee.OverlapPoint(pos);
					bool botonpodera = presionopoder.OverlapPoint(pos);
					bool botonenergiaa = presionoenergia.OverlapPoint(pos);
				

					// Spawns the kamejaes effect at the fighter on every accepted press, with no
					// energy cost.
					if(botonenergiaa)
					{
						kamejaki = ((GameObject) Instantiate(kamejaes, new Vector3(this.transform.position.x,this.transform.position.y,0),poderbase.transform.rotation));
					}
				// Here the cubrir button starts the special pose and its one-second timer instead
				// of a kick, and golpe stays unchanged.
				if (botoncubrira & golpe==false){
						//que le de un golpe al guerrero 2 guerrero1
						animacion.SetBool("especial",true);
						vaespecial=true;
						

					}
					//caminar
					if(botoncaminara)
					{
						//que guerrero1 camine
						animacion.SetBool("camina",true);
					}
					
					//retroceder
					if(botonatrasa)
					{
						//que retroceda guerrero1
						animacion.SetBool("atras",true);
						if(x<-6)
						{
							transform.position= new Vector3(-6,transform.position.y,0);
						}
					}
					//patada abajo
					if(botonpatadabajoa && animacaido==false && patadaabajo==false)
					{
						//que haga una patada abajo guerrero1
						animacion.SetBool("patadaabajo",true);
						// Set at once, whereas the punch raises the same flag 0.5 s later.
						patadaabajo=true;
						
					}
					
					//cubrirse
					if(botonbloqueara)
					{
						//que se cubra guerrero1
						animacion.SetBool("cubrir",true);
						// Blocking sets cubrio, which skips every damage branch until the
						// one-second reset.
						cubrir=true;
						cubrio=true;

					}
					
					//darle un puño
					if(botonpuñoa && animacaido==false && golpe==false)
					{
						//que le de un golpe al guerrero 2 guerrero1
						animacion.SetBool("puño",true);
						// The punch only starts the 0.5-s timer.
						animapatada=true;
					}
				
					
					//activar el poder
				if(botonataquea && animacaido==false)
					{
						// The ki2 charge effect spawns at most once per one-second kicargado
						// window, while energy grows on every accepted press.
						if(kicargado==false)
						{
							especialki2 = ((GameObject) Instantiate(ki2, new Vector3(this.transform.position.x,this.transform.position.y,0),poderbase.transform.rotation));
						}

						// Example: from 0, four presses give 1200, enough for the projectile;
						// three give 900, which fails the strict test of more than 1000.
						energia=energia+300;
						energia1.cadena=energia;
						kicargado=true;
						

					}
					//activar la kameja
				if(botonpodera && animacaido==false && energia >1000 && kameja1==false)
					{

						//que le de un golpe al guerrero 2 guerrero1
						animacion.SetBool("kameja",true);
						// kameja1 allows one projectile until the one-second reset clears it.
						kameja1=true;
						kamejaki = ((GameObject) Instantiate(kamejaes, new Vector3(this.transform.position.x,this.transform.position.y,0),poderbase.transform.rotation));
						// Projectile spawns 2 units up and is pushed in +x with a force of 100, so
						// poderk needs a Rigidbody2D.
						poder1= ((GameObject) Instantiate(poderk, new Vector3(this.transform.position.x,this.transform.position.y+2,0),poderbase.transform.rotation));			
						poder1.rigidbody2D.AddForce(new Vector2(100,0));
						// Firing from 1200 leaves 200, and the meter display is updated.
						energia=energia-1000;
						energia1.cadena=energia;					
					}
					// Set even when the point matched no button, consuming the window.
					tocada=true;
				}
			}
	}
}
