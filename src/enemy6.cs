/*
 * Controls an opponent fighter in a 2D one-on-one fight, using frame timers, random rolls and
 * Animator bools. Each Update keeps the fighter on a fixed ground line, reacts to attack flags
 * that controlador6 raises, chooses moves by distance to the opponent, and deducts life on hits.
 * All communication goes through static fields: controlador6 flags are read and cleared,
 * controlador6.caido and controlador6.victoria are raised, life is copied to vidaenemy.cadena, and
 * the fighter's x and y are published. Start has to run first, because Update needs the cached
 * Animator and opponent. When life runs out a dazed state plays, and another scene loads after
 * five seconds.
 */
using UnityEngine;

public class enemy6 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The opponent is looked up once by the name "golem" and supplies xg for the distance
		// check. Life is set here to 1000, over the field's starting value.
		animacion =GetComponent<Animator>();
		positionenemy=GameObject.Find ("golem");
		vida =1000;
		animacion.SetBool("nuevo",true);
	}
	
	
	
	public  static float x=0;

	// Update is called once per frame
	void Update () {

		transform.position = new Vector3 (transform.position.x, - 0.79f, 0);

		if (vida>0) {
			if (!victoria) {
				
				// At this point x is last frame's value, since it is updated later in Update.
				// Closer than 2 units, walking is switched off and limite blocks the walk roll.
				if (x<xg+2f){
					limite=true;
					animacion.SetBool("camina",false);
				}else{
					limite=false;
				}
				
				// Closer than 1 unit, the fighter moves 1 unit right per frame until the gap is
				// over 1.
				if (x<xg+1f){
					transform.position =new Vector3 (transform.position.x+1f,transform.position.y,0);
					limite=true;
				}
				
				// Each raised flag gets one roll: under 0.3 cover, 0.4 to 0.8 jump, 0.8 to 0.9 a
				// projectile when kameja is clear. Rolls outside these leave the flag set, so it
				// is rolled again on the next frame.
				if (controlador6.kameja){
					
					accion = Random.value;
					
					if (accion < .3f){
						animacion.SetBool("cubrir",true);
						cubrio=true;
						controlador6.kameja=false;
						
					}
					if (accion >= .4f && accion < .8f){
						animacion.SetBool("brincar",true);
						cubrio=true;
						controlador6.kameja=false;
					}
					
					if (accion >=  .8f && accion < .9f && !kameja)
					{
						animacion.SetBool("kameja",true);
						kameja=true;
						// The projectile starts 1 left and 2 up with a leftward force of 500.
						// kameja stays true until the one-second timer clears it.
						podert1 = (GameObject)Instantiate (podert, new Vector3(transform.position.x-1f,transform.position.y+2f,0), podertbase.transform.rotation);
						kamejaef = (GameObject)Instantiate (efectokameja, new Vector3(transform.position.x,transform.position.y,0), golpebase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
						controlador6.kameja=false;
					}
				}
				
				// For example, concaido set at t=0 raises controlador6.caido on the first frame
				// whose summed deltaTime exceeds 0.8.
				if (concaido){
					tiempocaido=tiempocaido+1f*Time.deltaTime;
					if (tiempocaido>0.8f){
						controlador6.caido=true;
						concaido=false;
						tiempocaido=0f;
					}
				}
				
				//recibe un ataque especial
				if (golpeadopoder) {
					golpeadopoder=false;
					animacion.SetBool("golpeado",true);
					vida=vida-20;
					// para mostrar la vida del enemigo en la interfaz
					vidaenemy.cadena=vida;
				}
				
				tiempoatras = tiempoatras + 1f* Time.deltaTime;
				
				if (tiempoatras > 1f){
					vaatras=false;
				}
				
				Tiempo1 = Tiempo1 + 1f* Time.deltaTime;
				
				//condicion para hacer visible el golpe graficamente
				
				if (Tiempo1 > 0.5f){
					if (!golpedestruido){
						Destroy (golper);
						golpedestruido=true;
						golpeefecto=false;
					}
					Tiempo1=0f;
				}
				
				Tiempo2 = Tiempo2 + 1f* Time.deltaTime;
				
				
				// Roughly every 0.2 s every action bool is turned off and cubrio and ataque are
				// reset, which ends any chosen move or block.
				if ( Tiempo2 >= 0.2f && Tiempo2 <  2f){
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
					Tiempo2=0f;
				}
				
				
				Tiempo = Tiempo + 1f* Time.deltaTime;
				// Each second re-arms terminado for the next close-range choice and clears kameja
				// and adelante, which allows the projectile again.
				if (Tiempo >= 1f) {
					terminado=true;
					Tiempo = 0;
					kameja=false;
					salto=false;
					adelante=false;
					
				}
				// These statics let other scripts read the position. Because the clamp comes after
				// x is stored, x can be above 6 for one frame.
				x=transform.position.x;
				y=transform.position.y;
				
				if (x>6f){
					transform.position = new Vector3 (6f,transform.position.y,0);
				}
				xg=positionenemy.transform.position.x;
				
				dx = x-xg;
				// dx is positive when this fighter stands right of the opponent; for example,
				// x=2.5 and xg=0 give 2.5. A choice is made at most once a second, and a raised
				// controlador6.especial spends the turn with no move.
				if (dx < 4f && terminado && !vaatras) {
					terminado = false;
					
					if(!controlador6.especial){
						// The roll bands are: up to 0.2 back off, 0.2 to 0.4 special with two
						// effects, 0.4 to 0.5 low kick, 0.5 to 0.6 special with one effect, 0.6 to
						// 0.7 punch, 0.7 to 0.8 and 0.9 to 1 kick, and 0.8 to 0.9 cover. For
						// example, a roll of 0.3 spawns both special effects 2 left at z -6.
						accion3 = Random.value;
						
						if(accion3 <= 0.2){
							animacion.SetBool("atras",true);
							vaatras=true;
							tiempoatras=0;
						}
						
						if (accion3 > 0.2 && accion3 <= 0.4) {
							animacion.SetBool("especial",true);
							concaido=true;
							kamejaef = (GameObject)Instantiate (efectokameja, new Vector3(transform.position.x,transform.position.y,0), golpebase.transform.rotation);
							especialef = (GameObject)Instantiate (efectoespecial, new Vector3(transform.position.x-2f,transform.position.y,-6f), golpebase.transform.rotation);
							especialef2 = (GameObject)Instantiate (efectoespecial2, new Vector3(transform.position.x-2f,transform.position.y,-6f), golpebase.transform.rotation);
						}
						
						if (accion3 > 0.4 && accion3 <= 0.5) {
							animacion.SetBool("patadaabajo",true);
							ataque=true;
							controlador6.golpesimple=true;
						}
						
						if (accion3 > 0.5 && accion3 <= 0.6) {
							animacion.SetBool("especial",true);
							concaido=true;
							kamejaef = (GameObject)Instantiate (efectokameja, new Vector3(transform.position.x,transform.position.y,0), golpebase.transform.rotation);
							especialef = (GameObject)Instantiate (efectoespecial, new Vector3(transform.position.x-2f,transform.position.y,-6f), golpebase.transform.rotation);
						}
						if (accion3 > 0.6 && accion3 <= 0.7) {
							animacion.SetBool("puño",true);
							ataque=true;
							controlador6.golpesimple=true;
						}
						if (accion3 > 0.7 && accion3 <= 0.8) {
							animacion.SetBool("patada",true);
							ataque=true;
						}
						
						if (accion3 > 0.8 && accion3 <= 0.9) {
							animacion.SetBool("cubrir",true);
							cubrio=true;
						}
						if (accion3 > 0.9 && accion3 <= 1) {
							animacion.SetBool("patada",true);
							ataque=true;
						}
					}
				}
				
				//moviminto normal
				if (dx > 4f && !vaatras) {
					
					// Past 4 units a new roll happens every frame, and a dx of exactly 4 triggers
					// neither block. A walk needs kameja and limite false and sets adelante, which
					// stops firing until the one-second timer.
					accion4 = Random.value;
					
					if (accion4 < .4f && !kameja && !limite){
						animacion.SetBool("camina",true);
						
						adelante=true;
						
						
					}
					if (accion4 >= .4f && accion4 < .7f){
						
						
						animacion.SetBool("camina",false);
						
						animacion.SetBool("kameja",false);
					}
					if (accion4 >=  .7f && accion4 <= .9f && !kameja && !adelante)
					{
						animacion.SetBool("kameja",true);
						kameja=true;
						kamejaef = (GameObject)Instantiate (efectokameja, new Vector3(transform.position.x,transform.position.y,0), golpebase.transform.rotation);
						podert1 = (GameObject)Instantiate (podert, new Vector3(transform.position.x-1f,transform.position.y+2f,0), podertbase.transform.rotation);
						podert1.rigidbody2D.AddForce(new Vector2(-500f,0f));
					}
					
				}
				
				// The player's special removes 2 life only within 3 units while not covering; its
				// flag is cleared only when it lands.
				if (dx < 3f && controlador6.especial && !cubrio){
					animacion.SetBool("noqueado",true);
					controlador6.especial=false;
					vida=vida-2;
					
					// para mostrar la vida del enemigo en la interfaz
					vidaenemy.cadena=vida;
					
					// golpeefecto limits the fighter to one hit effect on screen.
					if (!golpeefecto) {
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x,transform.position.y + 2,-4), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido =false;
					}
				}
				
				// golpe simple
				if (dx < 2f && controlador6.golpe) {
					// Covering blocks only the 1 point of damage; the simple-hit flag is cleared
					// either way.
					if (!cubrio){
						animacion.SetBool("golpeado",true);
						vida=vida-1;
						// para mostrar la vida del enemigo en la interfaz
						vidaenemy.cadena=vida;}
					if (!golpeefecto){
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x,transform.position.y + 2,-4), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido =false;
					}
					controlador6.golpe=false;
				}
				
				//golpe con patada abajo
				if (dx < 2f && controlador6.patadaabajo && !cubrio){
					// The low kick costs 6 life. When blocked or out of range, its flag remains
					// set for later frames.
					animacion.SetBool("golpeado",true);
					vida=vida-6;
					// para mostrar la vida del enemigo en la interfaz
					vidaenemy.cadena=vida;
					controlador6.patadaabajo=false;
					if (!golpeefecto) {
						golper = (GameObject)Instantiate (golpe, new Vector3(transform.position.x,transform.position.y + 2,-4), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido =false;
					}
				}
			}else {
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
		}else{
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
			
			// At zero life or below, "mareado" plays and controlador6.victoria is raised. Scene
			// index 8 loads once the summed deltaTime passes 5 s.
			animacion.SetBool("mareado",true);
			controlador6.victoria=true;
			
			Tiempo3 = Tiempo3 + 1f* Time.deltaTime;
			if (Tiempo3>5f){
				Application.LoadLevel(8);
			}
		}
	}
	
	private Animator animacion;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1 ;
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
	
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo;
	private float Tiempo1;
	private float Tiempo3;
	private bool golpeefecto;
	/// <summary>
	/// Starts true, so nothing is destroyed before the first hit effect exists.
	/// </summary>
	private bool golpedestruido = true;
	public static bool golpeadopoder;
	
	private float accion;
	/// <summary>
	/// Starts true, so the projectile is blocked until the first one-second tick.
	/// </summary>
	private bool kameja = true;
	public static bool salto;
	public static bool cubrio;
	private float accion2;
	private float accion3;
	private float accion4;
	private float Tiempo2;
	public static bool ataque;
	
	private int vida=10000;
	
	private bool adelante;
	private bool limite;
	private bool terminado=true;
	
	public static bool patadaabajo;
	
	public static bool victoria;
	
	private bool vaatras;
	private float tiempoatras;
	private bool concaido;
	private float tiempocaido;
	
	private float trespecial;
}
