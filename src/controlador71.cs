/*
 * Runs a touch-controlled fighter against the scene object named "vampiro". Each frame, Update
 * pins the character's height, advances several short timers and reads at most one button press
 * through tocandopantalla. It then applies damage from public static hit flags and switches to the
 * win or defeat animations. Buttons are on-screen objects whose BoxCollider2D shapes are tested
 * against the pointer's world position. Action and hit state lives in public static fields, so
 * other classes can raise flags such as golpesimple or caido for this class to consume, and a
 * one-second timer clears them all together. At zero health it sets enemy71.victoria and loads
 * scene 2 after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlador71 : MonoBehaviour
{
	    /// <summary>
	    /// Player position, published on every living, non-victory frame so other classes can read
	    /// it; y is updated the same way.
	    /// </summary>
	    public static float x = 0; 
		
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
	 
	 /// <summary>
	 /// Filled in Start from the button objects; each press tests the pointer's world point against
	 /// these with OverlapPoint.
	 /// </summary>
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
	 /// <summary>
	 /// True while a sword effect instance exists, so only one psespada is alive at a time until
	 /// the 0.2 s tick destroys it.
	 /// </summary>
	 private bool espadaefecto;
	
     /// <summary>
     /// Shared action flags, set here on button presses or by other classes, and all cleared at
     /// once by the one-second timer in Update.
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
	 /// <summary>
	 /// golpeefecto stays true while a hit effect exists; golpedestruido false means egolpe still
	 /// has to be destroyed on the next 0.2 s tick.
	 /// </summary>
	 private bool golpeefecto;
	 private bool golpedestruido;
	 private float Tiempo1;
	 public static bool kameja1;
	 /// <summary>
	 /// Set after one press is handled, so input is read at most once per 0.2 s window.
	 /// </summary>
	 private bool tocada;
	 private bool animapatada;
	 private float tiempopatada;
	 private bool animacaido;
	 private float tiempocaido;
	 private bool vaespecial;
	 private float tiempoespe;
	
	 /// <summary>
	 /// Start sets this to 700 before the first frame, so the 1000 here never takes effect in play.
	 /// </summary>
	 private int vida = 1000;
	
	void Start () 
	{
	  vida =700;
	  presionocubrir= botoncubrir.GetComponent<BoxCollider2D>();
	  presionocaminar= botoncaminar.GetComponent<BoxCollider2D>();
	  presionoatras= botonatras.GetComponent<BoxCollider2D>();
	  presionopatadabajo= bpatadaabajo.GetComponent<BoxCollider2D>();
	  presionobloquear= botonbloquear.GetComponent<BoxCollider2D>();
	  presionopuño= botonpuño.GetComponent<BoxCollider2D>();
	  presionoataquee= botonataquee.GetComponent<BoxCollider2D>();
	  presionopoder= botonpoder.GetComponent<BoxCollider2D>();
	  presionoenergia= botonenergia.GetComponent<BoxCollider2D>();
	  
	  positionenemy = GameObject.Find("vampiro");
	  animacion = GetComponent<Animator>();
	  animacion.SetBool("nuevo",true);
	  
	 
	}
	
	 void Update () 
	{
	  // Pins the character to a fixed ground height every frame, so no vertical movement from
	  // physics or animation is kept.
	  transform.position = new Vector3(transform.position.x,-1.64f,0f);
	  
	  // After a special attack press, waits just over one second before raising the static
	  // especial flag.
	  if(vaespecial)
	  {
	    tiempoespe += 1 * Time.deltaTime;
		 if(tiempoespe > 1)
		 { 
		   especial = true;
		   vaespecial = false;
		   tiempoespe = 0;
		 }
	  }
	  
	   // Knockdown lock: for 1.5 s after a knockdown, the kick, low kick, punch, special and power
	   // buttons are refused.
	   if(animacaido)
	   {
	     tiempocaido += 1 * Time.deltaTime;
		 if(tiempocaido > 1.5f)
		 {
		   animacaido = false;
		   tiempocaido = 0;
		 }
	   }
	  
	  // A punch press sets animapatada; 0.5 s later patadaabajo turns true, which also blocks the
	  // low-kick button until the one-second clear.
	  if(animapatada)
	  {
	    tiempopatada += 1 * Time.deltaTime;
		 if(tiempopatada > 0.5f)
		 {
		  patadaabajo = true;
		  tiempopatada = 0;
		  animapatada = false;
		 }
	  
	  }
	  // Fast 0.2 s tick: removes short-lived effects, resets every animator action bool so each
	  // pose lasts about one tick, and reopens input by clearing tocada.
	  Tiempo1 += 1 * Time.deltaTime;
	  if(Tiempo1 > 0.2f)
	  {
	   if(!golpedestruido) 
	   {
	    Destroy(egolpe);
	 	golpedestruido = true;
        golpeefecto = false;		
	   }
	   if(espadaefecto)
	   {
	     Destroy(psespada);
	     espadaefecto = false;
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
	    
	   tocada = false;
	   Tiempo1 = 0;
	  }
	 
	
	// When vida falls to 0 or below, the defeat branch at the end runs instead.
	if(vida > 0)
	{
	   if(!victoria)
	   {
        // x and xg are read before the clamps below, so both clamps judge the position at the
        // start of this frame.
        x = transform.position.x;
        y = transform.position.y;
        xg = positionenemy.transform.position.x;
	    dx = xg - x;
	
	    
        // Keeps half a unit from the enemy. With the enemy at 2 and the player at 1.7, 1.7 > 1.5,
        // so the player is pushed back to 1.2.
        if(x > xg - 0.5f )
		 {
		    transform.position = new Vector3(transform.position.x-0.5f, transform.position.y, 0);
		 }
		// A player past -6 is moved to -5, one unit back inside.
		if(x < -6)
		{
		    transform.position = new Vector3(-5f, transform.position.y, 0);
		}
			
		// Input is read before damage, so a block pressed this frame sets cubrio in time to cancel
		// the hits checked next.
		tocandopantalla();
		
		 // Each hit flag is ignored while cubrio is set and costs 5, 7 or 3 health, with the new
		 // total copied to vidacontroles.cadena. Starting from 700, 100 knockdowns at 7 each bring
		 // it to 0.
		 if(golpeadopoder && !cubrio)
		 {
		  animacion.SetBool("golpeado",true);
		  golpeadopoder = false;
		  vida = vida - 5;
		  vidacontroles.cadena = vida;
		 }
		 if(caido && !cubrio)
		  {
	       animacion.SetBool("noqueado",true);
		   animacaido = true;
		   vida = vida-7;
		   vidacontroles.cadena = vida;
		   caido = false;
		    // Only one hit effect exists at a time; setting golpedestruido to false hands it to
		    // the 0.2 s tick to destroy.
		    if(!golpeefecto)
			  {
			    egolpe = (GameObject)Instantiate(egolper,new Vector3(transform.position.x + 0.5f,transform.position.y + 2f,-6),egolperbase.transform.rotation);
		        golpeefecto = true;
			    golpedestruido = false;
			  }
		  }
		  if(golpesimple && !cubrio )
		  {
		    animacion.SetBool("golpeado",true);
		    vida = vida-3;
		    vidacontroles.cadena = vida;
		    caido = false;
			 golpesimple = false;
		    if(!golpeefecto)
			  {
			    egolpe = (GameObject)Instantiate(egolper,new Vector3(transform.position.x + 0.5f,transform.position.y + 2f,-6),egolperbase.transform.rotation);
		        golpeefecto = true;
			    golpedestruido = false;
			  }
		  }
		 
		 
		
		 // Once a second, every shared action and hit flag is cleared, so an unconsumed hit or a
		 // block lasts about a second at most.
		 Tiempo = Tiempo + 1 * Time.deltaTime;
		 if(Tiempo >= 1)
		  {
		   	  Tiempo = 0;
		      golpe = false;
              patadaabajo   = false;
              cubrir = false;
			  kameja1 = false;
			  especial = false;
		      cubrio = false;
	          salto = false;
			  golpesimple = false;
			  caido = false;
			  golpeadopoder = false;
		  }
	    }
		 else
		  { 
	        // victoria is not set in this class; while it is true, all poses are cleared every
	        // frame and the win animation plays.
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
	    // Defeat: shows the dazed pose, tells enemy71 it won, and once 5 s of frame time have
	    // added up, loads scene index 2.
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
		
		enemy71.victoria = true;
		Tiempo3 += 1 * Time.deltaTime;
		 if(Tiempo3 > 5)
		 {
		   Application.LoadLevel(2);
		 
		 }
	    
	  }
	    
	   }


	 /// <summary>
	 /// Counts touches that have not ended or been cancelled. If any exist, or the left mouse
	 /// button went down this frame, it converts Input.mousePosition to world space and tests that
	 /// point against every button collider. Several buttons can fire in one call if their
	 /// colliders cover the point.
	 /// </summary>
	 public void tocandopantalla()
	 {
	   if(!tocada)
	   {
		int numberOfTouches = 0;
		foreach(Touch touchC in Input.touches) 
		{
		 if (touchC.phase != TouchPhase.Ended && touchC.phase != TouchPhase.Canceled) 
		 {
		   numberOfTouches = numberOfTouches + 1;
		 }
		}
		 if(numberOfTouches > 0 || Input.GetMouseButtonDown(0))
		 {
		   Vector3 t= Camera.main.ScreenToWorldPoint(Input.mousePosition);
	       Vector2 touchPosition = new Vector2(t.x,t.y);
	       bool  touchenergia = presionoenergia.OverlapPoint(touchPosition);
	       bool  touchcubrir = presionocubrir.OverlapPoint(touchPosition);
	       bool  touchcaminar = presionocaminar.OverlapPoint(touchPosition);
	       bool  touchatras= presionoatras.OverlapPoint(touchPosition);
	       bool  touchpatadabajo= presionopatadabajo.OverlapPoint(touchPosition);		   
	       bool  touchbloquear= presionobloquear.OverlapPoint(touchPosition);
		   bool  touchpuño= presionopuño.OverlapPoint(touchPosition);
	       bool  touchataquee= presionoataquee.OverlapPoint(touchPosition);
	       bool  touchpoder= presionopoder.OverlapPoint(touchPosition);
		   
		  // The energy button spawns the kamejaes effect at the player, limited only by the 0.2 s
		  // input window.
		  if(touchenergia)
		   {
		     kamejaki = (GameObject)Instantiate(kamejaes,new Vector3(transform.position.x,transform.position.y,0),poderbase.transform.rotation);
		   }
	       // This button plays the "patada" pose and sets golpe, which blocks repeats and the
	       // special attack until the one-second clear. The sword effect spawns even when the kick
	       // is refused.
	       if(touchcubrir)
	       {
	         if(!golpe && !animacaido)
	         {
	          animacion.SetBool("patada",true);
			  golpe = true;
	         }
			 if(!espadaefecto)
	           {
			      psespada = (GameObject)Instantiate(sespada,new Vector3(transform.position.x + 0.5f,transform.position.y + 2f,-6),egolperbase.transform.rotation);
		          espadaefecto = true;
			   }
	       }
	       if(touchcaminar)
	       {
	         animacion.SetBool("camina",true);
	       }
	       if(touchatras)
	       {
	         animacion.SetBool("atras",true);
			 // This clamp uses x as stored at the start of the frame, not the position after
			 // earlier clamps.
			 if(x < -6)
			 {
		      transform.position = new Vector3(-6f, transform.position.y, 0);
		     }
	       }
		    if(touchpatadabajo && !animacaido)
	       {
	         if(!patadaabajo)
			 {
			   animacion.SetBool("patadaabajo",true);
			   patadaabajo = true;
			   
			   if(!espadaefecto)
	           {
			      psespada = (GameObject)Instantiate(sespada,new Vector3(transform.position.x + 0.5f,transform.position.y + 2f,-6),egolperbase.transform.rotation);
		          espadaefecto = true;
			   }
			   
			 }
	       }
		   // Sets cubrio, which cancels incoming hit flags until the one-second timer clears it.
		   if(touchbloquear)
	       {
	         animacion.SetBool("cubrir",true);
			  cubrir = true;
			  cubrio = true;
	       }
		   if(touchpuño && !animacaido)
	       {
		     if(!golpe)
	         {
	          animacion.SetBool("puño",true);
			  animapatada = true;
	         }
			 if(!espadaefecto)
	           {
			      psespada = (GameObject)Instantiate(sespada,new Vector3(transform.position.x + 0.5f,transform.position.y + 2f,-6),egolperbase.transform.rotation);
		          espadaefecto = true;
			   }
	       }
	       // The special effect spawns at the enemy's x (xg) and starts the one-second delay that
	       // later raises especial.
	       if(touchataquee && !animacaido && !golpe)
	       {
	         animacion.SetBool("especial",true);
			 especialki = (GameObject)Instantiate(especiales,new Vector3(xg,transform.position.y,0),poderbase.transform.rotation);
			 vaespecial = true;
	       }
		   // kameja1 allows the power attack once per one-second clear. It spawns an aura at the
		   // player and a projectile 4 units behind and 2 up, then pushes it right with a force of
		   // 200.
		   if(touchpoder && !animacaido && !kameja1)
	        {
	         animacion.SetBool("kameja",true);
			 kameja1 = true;
			 kamejaki = (GameObject)Instantiate(kamejaes,new Vector3((transform.position.x),transform.position.y,0),poderbase.transform.rotation);
			 poder1 = (GameObject)Instantiate(poderk,new Vector3(transform.position.x - 4,transform.position.y + 2,0),poderbase.transform.rotation);
		     poder1.GetComponent<Rigidbody2D>().AddForce(new Vector2(200,0));
	       }
	       tocada = true;
	    }
	    }
	 }
}
