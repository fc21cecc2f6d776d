/*
 * Drives a touch-controlled fighter in a 2D Unity scene. Start caches the BoxCollider2D of each
 * on-screen button and finds the object named enemy4. Update then runs timers, keeps the fighter
 * on a fixed line and at a gap from that enemy, reads a press through tocandopantalla, and applies
 * damage signalled through public static flags. Input and animator bools run on a 0.2-second
 * cycle, and a separate one-second cycle clears the static action and hit flags. When vida reaches
 * zero it holds a dizzy pose, sets enemy50.victoria and loads scene 2 after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlador50 : MonoBehaviour {
    private GameObject positionenemy, poder1, kamejaki, especialki,psespada,psespada2, egolpe;
    /// <summary>
    /// x and y are static, so every instance shares them and other scripts can read them; Update
    /// refreshes them each frame while the fight is on.
    /// </summary>
    public static float x = 0; 
	public static float y ;
    private float xg, dx, Tiempo;
	public GameObject egolper, egolperbase, sespada, sespada2, balla, botonenergia, especiales, kamejaes,botoncubrir,botoncaminar,
	botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder,
	poderk,poderbase;
	private BoxCollider2D presionoenergia, presionocubrir, presionocaminar, presionosaltar,presionoatras,
	presionopatadabajo,presionobloquear,presionopuño,presionoataquee,presionopoder;
	
    /// <summary>
    /// Public static action flags: button presses set them here, and the one-second reset in Update
    /// clears them.
    /// </summary>
    public static bool golpe,patadaabajo;
    private Animator animacion;
    bool cubrir;
   /// <summary>
   /// Nothing in this class sets golpeadopoder, caido or golpesimple to true; Update consumes them
   /// as incoming hits, and the one-second reset clears any still pending. victoria switches Update
   /// to the win pose.
   /// </summary>
   public static bool salto, cubrio,especial,golpeadopoder,kameja,caido,victoria;
    /// <summary>
    /// Start replaces this initial value with 700; every applied hit lowers it and copies it to
    /// vidacontroles.cadena.
    /// </summary>
    private int vida=1000;
    private float Tiempo3;
    public static bool golpesimple;
    /// <summary>
    /// golpeefecto stays true while a hit effect exists, so a second hit in the same 0.2-second
    /// window spawns no new one; golpedestruido keeps the window end from destroying egolpe twice.
    /// </summary>
    private bool golpeefecto,golpedestruido;
    private float Tiempo1;
    public static bool kameja1;
    /// <summary>
    /// tocada blocks further input until the next 0.2-second window; animapatada starts the
    /// half-second delay after a punch press.
    /// </summary>
    private bool tocada,animapatada;
    private float tiempopatada;
    /// <summary>
    /// Knockdown lock of 1.5 seconds, during which most attack buttons are ignored.
    /// </summary>
    private bool animacaido;
    private float tiempocaido;
    private bool vaespecial;
    private float tiempoespe;

    // Use this for initialization
    void Start() {
        vida = 700;
		// Only the colliders are kept, because tocandopantalla tests presses against them with
		// OverlapPoint; every button field must be assigned, since GetComponent is called on it
		// directly.
		presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
		presionoatras = botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
		presionopoder = botonpoder.GetComponent<BoxCollider2D>();
		presionoenergia = botonenergia.GetComponent<BoxCollider2D>();
        // Looked up by name once, and Update reads its x every frame, so the scene must contain an
        // object named enemy4.
        positionenemy = GameObject.Find("enemy4");

        

        animacion = GetComponent<Animator>();
        animacion.SetBool("nuevo", true);



    }

    // Update is called once per frame
    void Update() {

       

        // Forces y to -0.79 and z to 0 every frame, so only x can change.
        transform.position = new Vector3(transform.position.x, -0.79f, 0f);

        if (vaespecial)
        {
            // At 60 frames per second, about 61 frames pass before tiempoespe exceeds 1 and
            // especial becomes true.
            tiempoespe += 1 * Time.deltaTime;
            if (tiempoespe > 1)
            {
                especial = true;
                vaespecial = false;
                tiempoespe = 0;
            }
        }

        if (animacaido)
        {
            tiempocaido += 1 * Time.deltaTime;
            if (tiempocaido > 1.5f)
            {
                animacaido = false;
                tiempocaido = 0;
            }
        }

        if (animapatada)
        {
            // Half a second after a punch press, patadaabajo becomes true, which also blocks the
            // low-kick button until the one-second reset.
            tiempopatada += 1 * Time.deltaTime;
            if (tiempopatada > 0.5f)
            {
                patadaabajo = true;
                tiempopatada = 0;
                animapatada = false;
            }
        }




        // Every 0.2 seconds the hit effect is removed, all action animator bools are cleared and
        // tocada is reset, so at most five presses per second are accepted.
        Tiempo1 += 1 * Time.deltaTime;
        if (Tiempo1 > 0.2f)
        {
            // The guard stops Destroy from running again on an effect already removed, and
            // golpeefecto false lets the next hit spawn a new effect.
            if (!golpedestruido)
            {
                Destroy(egolpe);
                golpedestruido = true;
                golpeefecto = false;
            }

            
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("brincar", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);

            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);

            tocada = false;
            Tiempo1 = 0;

        }


        // Three states: fighting while vida is above zero and victoria is false, the win pose once
        // victoria is set, and the losing sequence once vida is zero or less.
        if (vida > 0)
        {

            if (!victoria)
            {
                x = transform.position.x;
                y = transform.position.y;
                xg = positionenemy.transform.position.x;
                dx = xg - x;






                // Keeps a gap from the enemy: with the enemy at x=2 and the fighter at 1.7, 1.7 is
                // above 1.5, so the fighter moves back to 1.2.
                if (x > xg - 0.5f)
                {
                    transform.position = new Vector3(transform.position.x - 0.5f, transform.position.y, 0f);
                }
                // Left bound: anything below -6 is snapped to -5.
                if (x < -6)
                {
                    transform.position = new Vector3(-5f, transform.position.y, 0f);
                }

                // Input is read before the hit checks, so a block pressed this frame sets cubrio
                // in time to cancel the hits checked below.
                tocandopantalla();
                // Each hit type subtracts a fixed amount (5, 7 or 3) unless cubrio is set. A
                // blocked hit flag stays pending, and the one-second reset then clears it, so it
                // is never applied.
                if (golpeadopoder && !cubrio)
                {
                    animacion.SetBool("golpeado", true);
                    golpeadopoder = false;
                    vida = vida - 5;
                    vidacontroles.cadena = vida;
                }
                // A knockdown also starts the 1.5-second animacaido lock and spawns the hit effect
                // 0.5 right and 2 up from the fighter, unless one already exists.
                if (caido && !cubrio)
                {
                    animacion.SetBool("noqueado", true);
                    animacaido = true;
                    vida = vida - 7;
                    vidacontroles.cadena = vida;
                    caido = false;

                    if (!golpeefecto)
                    {
                        egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2f, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
                if (golpesimple && !cubrio)
                {
                    animacion.SetBool("golpeado", true);
                    vida = vida - 3;
                    vidacontroles.cadena = vida;
                    caido = false;
                    golpesimple = false;


                    if (!golpeefecto)
                    {
                        egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x + 0.5f, transform.position.y + 2f, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }






                // Every second all static action and hit flags are cleared, so a flag set by a
                // press or by another script lasts at most one second.
                Tiempo += 1 * Time.deltaTime;
                if (Tiempo >= 1f)
                {
                    Tiempo = 0;
                    golpe = false;
                    patadaabajo = false;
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
                // Win pose: every action bool is cleared each frame and win is held.
                animacion.SetBool("patada", false);
                animacion.SetBool("evento", false);
                animacion.SetBool("camina", false);
                animacion.SetBool("brincar", false);
                animacion.SetBool("atras", false);
                animacion.SetBool("patadaabajo", false);
                animacion.SetBool("cubrir", false);
                animacion.SetBool("puño", false);
                animacion.SetBool("especial", false);
                animacion.SetBool("kameja", false);

                animacion.SetBool("golpeado", false);
                animacion.SetBool("noqueado", false);
                animacion.SetBool("win", true);

            }
        }
        else
        {
            // Losing sequence: the dizzy pose is held and enemy50 is told it has won.
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("brincar", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);

            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
            animacion.SetBool("mareado", true);
            enemy50.victoria = true;
            // Tiempo3 is never reset, so the scene change comes five seconds after vida first
            // drops to zero or below.
            Tiempo3 += 1 * Time.deltaTime;
            if (Tiempo3 > 5)
            {
                Application.LoadLevel(2);
            }
        }

    }


    /// <summary>
    /// Turns at most one press per 0.2-second window into actions; Update calls it only while
    /// fighting.
    /// </summary>
    public void tocandopantalla()
    {
        if (!tocada)
        {

            
            // Counts fingers still on the screen; a touch that ended or was canceled this frame
            // does not count.
            int toucher = 0;
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                {
                    toucher++;
                }
            }

            if (toucher > 0 || Input.GetMouseButtonDown(0))
            {
                // The point tested is always Input.mousePosition, for a touch as well as a click,
                // converted to world space by the main camera.
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 touchPos = new Vector2(wp.x, wp.y);

				// Every button is tested, so if colliders overlap, one press can start several
				// actions in the same call.
				bool tcubrir =presionocubrir.OverlapPoint(touchPos);
				bool tcaminar = presionocaminar.OverlapPoint(touchPos);
				bool tatras = presionoatras.OverlapPoint(touchPos);
				bool tpatadaabajo = presionopatadabajo.OverlapPoint(touchPos);
				bool tblocear = presionobloquear.OverlapPoint(touchPos);
				bool tpuño = presionopuño.OverlapPoint(touchPos);
				bool tataque = presionoataquee.OverlapPoint(touchPos);
				bool tpoder = presionopoder.OverlapPoint(touchPos);
				bool tkamejaki = presionoenergia.OverlapPoint(touchPos);

				if (tkamejaki)
				{
					kamejaki = (GameObject)Instantiate(kamejaes, new Vector3(transform.position.x ,transform.position.y , 0f), poderbase.transform.rotation);
				}
				// Plays patada and sets golpe, which also blocks the punch and special attack
				// buttons until the one-second reset.
				if (tcubrir && !golpe && !animacaido)
				{
					animacion.SetBool ("patada", true);
					golpe = true;
					 
				}
				if (tcaminar) {
					animacion.SetBool ("camina", true);
				}
				if (tatras) {
					animacion.SetBool ("atras", true);

					if (x < -6)
					{
						transform.position = new Vector3(-6f, transform.position.y, 0f);
					}
				}
				if (tpatadaabajo && !animacaido && !patadaabajo) {
					animacion.SetBool ("patadaabajo", true);
					patadaabajo = true;
				}
				// Block: cubrio makes the hit checks skip every hit until the one-second reset
				// clears it.
				if (tblocear) {
					animacion.SetBool ("cubrir", true);
					cubrir = true;
					cubrio = true;
				}
				// The punch only plays the animation here; animapatada makes Update set
				// patadaabajo half a second later.
				if (tpuño && !animacaido && !golpe)
                {
                    animacion.SetBool("puño", true);
                    animapatada = true;
                }

                // Spawns especiales at the enemy's x and the fighter's height; vaespecial makes
                // Update set especial one second later.
                if (tataque  && !animacaido && !golpe)
                {
					animacion.SetBool ("especial", true);
					especialki = (GameObject)Instantiate (especiales, new Vector3 (xg, transform.position.y , 0f),poderbase.transform.rotation);
                    vaespecial = true;
                }

				// kameja1 allows one power shot per one-second window. The shot spawns 2 left and
				// 2 up from the fighter and gets a force of 200 along +x; it needs a Rigidbody2D,
				// or AddForce is called on null.
				if (tpoder && !animacaido && !kameja1)
                {
                    animacion.SetBool("kameja", true);
                    kameja1 = true;
					kamejaki = (GameObject)Instantiate(kamejaes, new Vector3(transform.position.x ,transform.position.y , 0f), poderbase.transform.rotation);
					poder1 = (GameObject)Instantiate(poderk, new Vector3(transform.position.x -2, transform.position.y + 2, 0f), poderbase.transform.rotation);
                    poder1.GetComponent<Rigidbody2D>().AddForce(new Vector2(200f, 0f));
                }
                // Set only when a press was detected, so frames without one leave input open
                // within the window.
                tocada = true;
            }
        }
    }


    





}
