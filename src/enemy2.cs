/*
 * Runs one opponent's behaviour each frame from random rolls and static flags shared with
 * controlador2. Update pins the object to a fixed height. While vida stays positive and victoria
 * is false, it answers a raised controlador2.kameja, ticks timers that clear animator booleans and
 * release the next choice, rolls a close move when the object found as "warrior" is under 4 units
 * away, and walks or throws podert when it is farther. The especial and kameja moves also spawn
 * efectoespecial, efectoespecial2 and efectokameja around the body. Hits flagged on controlador2
 * lower vida and copy it to vidaenemy.cadena, and once vida is spent the scene changes after a
 * delay.
 */
using UnityEngine;

public class enemy2 : MonoBehaviour
{
    private Animator animacion;
    private GameObject positionenemy;
    private GameObject golper;
    private GameObject podert1;
    /// <summary>
    /// True while no hit effect is waiting to be removed; spawning golper makes it false and the
    /// half-second cleanup restores it.
    /// </summary>
    private bool golpedestruido = true;
    public GameObject golpe;
    public GameObject golpebase;
    public GameObject podertbase;
    public GameObject podert;
    public GameObject efectoespecial;
    public GameObject efectokameja;
    public GameObject efectoespecial2;
    /// <summary>
    /// Hold the latest spawned effect instances; each new spawn replaces the reference.
    /// </summary>
    private GameObject especialef;
    private GameObject kamejaef;
    private GameObject especialef2;
    /// <summary>
    /// Static copies of this object's position, written each live frame; the range checks near the
    /// top of Update read them before they are refreshed, so they pair last frame's x with last
    /// frame's xg.
    /// </summary>
    public static float x = 0;
    public static float y;
    private float xg;
    private float dx;
    /// <summary>
    /// Tiempo releases one close choice per second, Tiempo1 drives the half-second effect cleanup,
    /// and Tiempo3 times the scene change after vida is spent.
    /// </summary>
    private float Tiempo = 0;
    private float Tiempo1 = 0;
    private float Tiempo3 = 0;
    /// <summary>
    /// True while a golper instance exists, so hits landing before the next cleanup spawn only one
    /// effect.
    /// </summary>
    private bool golpeefecto;
    public static bool golpeadopoder = false;
    private float accion;
    public static bool salto;
    public static bool cubrio;
    private float accion2;
    private float accion3;
    private float accion4;
    private float Tiempo2 = 0f;
    public static bool ataque;
    /// <summary>
    /// Starts true so nothing can be thrown before the first one-second Tiempo cycle; after each
    /// throw it stays true until the next cycle.
    /// </summary>
    private bool kameja = true;
    private bool adelante;
    private bool limite = false;
    public static bool patadaabajo = false;
    public static bool victoria = false;
    /// <summary>
    /// Set by the low atras roll; while true, close and far choices are skipped until tiempoatras
    /// passes one second.
    /// </summary>
    private bool vaatras = false;
    private float trespecial = 0;

    private float tiempoatras = 0;
    /// <summary>
    /// Start overwrites this initializer, so a fight begins at 1200.
    /// </summary>
    private int vida = 10000;
    /// <summary>
    /// After an especial move, concaido starts a 0.8-second wait timed by tiempocaido before
    /// controlador2.caido is raised.
    /// </summary>
    private bool concaido = false;
    private float tiempocaido = 0;


    /// <summary>
    /// Gate for the close roll: cleared when a roll happens and restored by the Tiempo cycle, so at
    /// most one close move starts per second.
    /// </summary>
    private bool terminado = true;
	// Use this for initialization
	void Start ()
    {
        animacion = GetComponent<Animator>();
        // A scene object named warrior must exist, since Update reads its transform every frame.
        positionenemy = GameObject.Find("warrior");
        vida = 1200;
        animacion.SetBool("nuevo", true);
    }	
	// Update is called once per frame
	void Update ()
    {
        // Height and depth are reset every frame first, so only horizontal movement persists.
        transform.position = new Vector3(transform.position.x, -0.79f, 0);
        if (vida > 0)
        {
            if (!victoria)
            {
                // Within 2 units right of the target, walking stops and limite blocks the walk
                // choice below.
                if (x < xg + 2f)
                {
                    limite = true;
                    animacion.SetBool("camina", false);
                }
                else
                {
                    limite = false;
                }


                // Within 1 unit the object is shoved one unit right; with xg at 0 and x at 0.3 it
                // lands at 1.3, still close enough to keep limite set next frame.
                if (x < xg + 1f)
                {
                    transform.position = new Vector3(transform.position.x + 1f, transform.position.y, 0);
                    limite = true;
                }

                // A raised controlador2.kameja is answered by one roll per frame: below 0.3
                // covers, 0.4 to 0.8 jumps, 0.8 to 0.9 throws if kameja is false. Any answered
                // case lowers the flag; other values leave it raised, so the roll repeats next
                // frame.
                if (controlador2.kameja)
                {
                    accion = Random.value;
                    if (accion < 0.3f)
                    {
                        animacion.SetBool("cubrir", true);
                        cubrio = true;
                        controlador2.kameja = false;
                    }
                    if (accion >= 0.4f && accion < 0.8f)
                    {
                        animacion.SetBool("brincar", true);
                        cubrio = true;
                        controlador2.kameja = false;
                    }
                    if (accion >= 0.8f && accion < 0.9f && !kameja)
                    {
                        animacion.SetBool("kameja", true);
                        kameja = true;

                        // podert appears one unit left and two up, and efectokameja at the body;
                        // the -500 force below needs a Rigidbody2D on the podert prefab.
                        podert1 = (GameObject)Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y + 2f, 0), podertbase.transform.rotation);
                 
                            kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
                       
                        podert1.rigidbody2D.AddForce(new Vector2(-500f, 0f));
                        controlador2.kameja = false;
                    }
                }
                if (concaido == true)
                {
                    // Frame time accumulates until 0.8 s, then controlador2.caido is raised once
                    // and the wait resets.
                    tiempocaido = tiempocaido + 1f * Time.deltaTime;
                    if (tiempocaido > 0.8f)
                    {
                        controlador2.caido = true;
                        concaido = false;
                        tiempocaido = 0;
                    }
                }

               
                // Consumed here: a true flag is cleared and costs 20 vida.
                if (golpeadopoder == true)
                {
                    golpeadopoder = false;
                    animacion.SetBool("golpeado", true);
                    vida = vida - 20;
                    vidaenemy.cadena = vida;
                }
                

                // Runs every frame, so vaatras clears one second after the back-step roll last
                // reset tiempoatras.
                tiempoatras = tiempoatras + 1f * Time.deltaTime;
                if (tiempoatras > 1f)
                {
                    vaatras = false;
                }

                // A pending golper is destroyed only on this half-second tick, so an effect lasts
                // up to 0.5 s depending on when it spawned.
                Tiempo1 = Tiempo1 + 1f * Time.deltaTime;
                if (Tiempo1 > 0.5f)
                {
                    if (golpedestruido == false)
                    {
                        Destroy(golper);
                        golpedestruido = true;
                        golpeefecto = false;
                    }


                    Tiempo1 = 0;
                }

                // Reached about every 0.2 s and reset, so every action boolean, cubrio and ataque
                // last only until the next reset; at 60 frames per second that is about 12 frames.
                Tiempo2 = Tiempo2 + 1f * Time.deltaTime;
                if (Tiempo2 >= 0.2f && Tiempo2 < 2f)
                {
                    animacion.SetBool("patada", false);
                    animacion.SetBool("noqueado", false);
                    animacion.SetBool("golpeado", false);
                    animacion.SetBool("brincar", false);
                    animacion.SetBool("cubrir", false);
                    animacion.SetBool("kameja", false);
                    animacion.SetBool("especial", false);
                    animacion.SetBool("patada", false);
                    animacion.SetBool("puño", false);
                    animacion.SetBool("patadaabajo", false);
                    animacion.SetBool("atras", false);
                    cubrio = false;
                    ataque = false;
                    Tiempo2 = 0f;
                }


                // Once per second this re-arms the close roll and allows another throw and forward
                // walk.
                Tiempo = Tiempo + 1f * Time.deltaTime;
                if (Tiempo >= 1f)
                {
                    terminado = true;
                    Tiempo = 0;
                    kameja = false;
                    salto = false;

                    adelante = false;
                }
                // Saved before the clamp at 6, so on a frame where the object passed 6 the static
                // x keeps the unclamped value until the next frame.
                x = transform.position.x;
                y = transform.position.y;
                if (x > 6)
                {
                    transform.position = new Vector3(6, transform.position.y, 0);
                }
                xg = positionenemy.transform.position.x;
                // dx is positive when this object is right of the target; x 2.5 with xg 1 gives
                // 1.5, inside the close-roll, especial and 2-unit hit ranges alike.
                dx = x - xg;
                // With controlador2.especial true the gate is spent without a move. Otherwise the
                // bands give especial 30 percent (0.2 to 0.4 and 0.5 to 0.6) and patada 20 percent
                // (0.7 to 0.8 and 0.9 to 1); a roll of 0.55 starts especial with concaido and its
                // three effects.
                if (dx < 4 && terminado == true && vaatras == false)
                {
                    terminado = false;
                    if (controlador2.especial == false)
                    {
                        accion3 = Random.value;
                        if (accion3 <= 0.2)
                        {
                            animacion.SetBool("atras", true);
                            vaatras = true;
                            tiempoatras = 0;
                        }
                        if (accion3 > 0.2 && accion3 <= 0.4)
                        {
                            animacion.SetBool("especial", true);
                            concaido = true;
                            // efectokameja spawns at the body, while efectoespecial and
                            // efectoespecial2 spawn two units left at depths 1 and 0.
                            kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
                            especialef = (GameObject)Instantiate(efectoespecial, new Vector3(transform.position.x - 2f, transform.position.y, 1), golpebase.transform.rotation);
                            especialef2 = (GameObject)Instantiate(efectoespecial2, new Vector3(transform.position.x - 2f, transform.position.y, 0), golpebase.transform.rotation);
           
                        }
                        if (accion3 > 0.4 && accion3 <= 0.5)
                        {
                            animacion.SetBool("patadaabajo", true);
                            ataque = true;
                            controlador2.golpesimple = true;



                        }
                        if (accion3 > 0.5 && accion3 <= 0.6)
                        {
                            animacion.SetBool("especial", true);
                            concaido = true;
                            kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
                            especialef = (GameObject)Instantiate(efectoespecial, new Vector3(transform.position.x - 2f, transform.position.y, 1), golpebase.transform.rotation);
                            especialef2 = (GameObject)Instantiate(efectoespecial2, new Vector3(transform.position.x - 2f, transform.position.y, 0), golpebase.transform.rotation);
                        }
                        if (accion3 > 0.6 && accion3 <= 0.7)
                        {
                            animacion.SetBool("puño", true);
                            ataque = true;
                            controlador2.golpesimple = true;

                        }
                       
                          if (accion3 > 0.7 && accion3 <= 0.8)
                        {
                            animacion.SetBool("patada", true);
                            ataque = true;
                        }
                         if (accion3 > 0.8 && accion3 <= 0.9)
                        {
                            animacion.SetBool("cubrir", true);
                            cubrio = true;

                        }
                        if (accion3 > 0.9 && accion3 <= 1f
                       )
                        {
                            animacion.SetBool("patada", true);
                            ataque = true;
                        }
                    

                    }
                }
                // Far choices roll every frame: below 0.4 walks unless kameja or limite, 0.4 to
                // 0.7 stops, 0.7 to 0.9 throws when no throw or walk happened this cycle. A dx of
                // exactly 4 enters neither branch.
                if (dx > 4 && vaatras == false)
                {
                    accion4 = Random.value;
                    if (accion4 < 0.4f && kameja == false && limite == false)
                    {
                        animacion.SetBool("camina", true);
                        adelante = true;
                    }
                    if (accion4 >= 0.4f && accion4 < 0.7f)
                    {
                        animacion.SetBool("camina", false);
                        animacion.SetBool("kameja", false);
                    }
                    if (accion4 >= 0.7f && accion4 <= 0.9f && kameja==false && adelante == false)
                    {
                        animacion.SetBool("kameja", true);
                        kameja = true;
                        kamejaef = (GameObject)Instantiate(efectokameja, new Vector3(transform.position.x, transform.position.y, 0), golpebase.transform.rotation);
                        podert1 = (GameObject)Instantiate(podert, new Vector3(transform.position.x - 1f, transform.position.y + 2f, 0), podertbase.transform.rotation);

                        podert1.rigidbody2D.AddForce(new Vector2(-500f, 0f));
                    }
                }
                // A special within 3 units counts once because controlador2.especial is cleared
                // here; while covering it is skipped and the flag stays set. The hit effect sits
                // two units above the body.
                if (dx < 3 && controlador2.especial == true && cubrio == false)
                {
                    animacion.SetBool("noqueado", true);
                    controlador2.especial = false;
                    vida = vida - 2;
                    vidaenemy.cadena = vida;
                    if (golpeefecto == false)
                    {
                        golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y + 2f, -4f), golpebase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
                // Within 2 units golpe is consumed and the effect spawns even while covering; only
                // golpeado and the vida loss depend on cubrio.
                if (dx < 2 && controlador2.golpe == true)
                {
                    if (cubrio == false)
                    {
                        animacion.SetBool("golpeado", true);
                        vida = vida - 1;
                        vidaenemy.cadena = vida;
                    }
                    if (golpeefecto == false)
                    {
                        golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y + 2f, -4f), golpebase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                    controlador2.golpe = false;
                }
                // While cubrio is true this flag stays set, so it can still land after the
                // 0.2-second reset clears cubrio if dx is below 2.
                if (dx < 2 && controlador2.patadaabajo == true && cubrio == false)
                {
                    animacion.SetBool("golpeado", true);
                    vida = vida - 6;
                    vidaenemy.cadena = vida;
                    controlador2.patadaabajo = false;
                    if (golpeefecto == false)
                    {
                        golper = (GameObject)Instantiate(golpe, new Vector3(transform.position.x, transform.position.y + 2f, -4f), golpebase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
            }
            else
            {
                // Once victoria is set, the action booleans are cleared each frame and only win is
                // raised.
                animacion.SetBool("patada", false);
                animacion.SetBool("noqueado", false);
                animacion.SetBool("golpeado", false);
                animacion.SetBool("brincar", false);
                animacion.SetBool("cubrir", false);
                animacion.SetBool("kameja", false);
                animacion.SetBool("especial", false);
                animacion.SetBool("patada", false);
                animacion.SetBool("puño", false);
                animacion.SetBool("patadaabajo", false);
                animacion.SetBool("atras", false);
                animacion.SetBool("win", true);
            }
        }
        else
        {
            // With vida at zero or below, the action booleans are cleared, mareado plays and
            // controlador2.victoria is raised every frame.
            animacion.SetBool("patada", false);
            animacion.SetBool("noqueado", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("brincar", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("patada", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("mareado", true);                   
            controlador2.victoria = true;
            // Tiempo3 sums frame time, so scene build index 7 loads about five seconds after vida
            // ran out.
            Tiempo3 = Tiempo3 + 1f * Time.deltaTime;
            if (Tiempo3 > 5)
            {
                Application.LoadLevel(7);
            }
        }
    }
}
