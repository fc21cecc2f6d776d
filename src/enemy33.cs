/*
 * Controls a computer-controlled opponent frame by frame. It holds the object at y = -1.6, follows
 * the object named "vampiro", and picks random moves from the x distance between them. Moves are
 * made by setting Animator bools and instantiating effect and projectile prefabs. Damage comes in
 * through static flags on controlador33 and golpeadopoder. Each flag is cleared once handled, and
 * the remaining vida is mirrored into vidaenemy.cadena. When vida runs out, controlador33.victoria
 * is set and scene index 16 loads after five seconds. While the static victoria flag is true, the
 * fighter only holds the "win" pose.
 */
using UnityEngine;

public class enemy33 : MonoBehaviour {
	
	private Animator animacion;
	private GameObject positionenemy;
	private GameObject golper;
	private GameObject podert1;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	public GameObject podert;
	private GameObject especialef;
	private GameObject kamejaef;
	private GameObject especialef2;
	public GameObject efectoespecial;
	public GameObject efectokameja;
	public GameObject efectoespecial2;
	
	public static float y;

	public static float x=0;
	private float xg,dx;
	private float Tiempo=0;
	private float Tiempo1=0;
	private float Tiempo3=0;
	private bool golpedestruido=true;
	/// <summary>
	/// True at start, so the first projectile is possible only after the one-second Tiempo timer
	/// resets it.
	/// </summary>
	private bool kameja=true;
	private bool golpeefecto = false;
	public static bool golpeadopoder=false;
	private int vida=10000;
	private float accion;
	public static bool salto=false;
	public static bool cubrio=false;
	private float accion2=0;
	private float accion3=0;
	private float accion4=0;
	/// <summary>
	/// Tiempo2 drives the roughly 0.2 s reset of all action bools, cubrio and ataque.
	/// </summary>
	private float Tiempo2=0;
	
	public static bool ataque=false;
	private bool terminado = true;
	private bool adelante = false;
	private bool limite=false;
	public static bool patadaabajo = false;
	public static bool victoria=false;
	/// <summary>
	/// vaatras pauses both distance-based choices after a step back, until tiempoatras passes 1 s.
	/// </summary>
	private bool vaatras=false;
	private float tiempoatras=0;

	/// <summary>
	/// concaido and tiempocaido form a 0.8 s delay after an "especial" move, ending in
	/// controlador33.caido being set.
	/// </summary>
	private bool concaido=false;
	private float tiempocaido=0;
	private float trespecial;

	

	
	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator>(); 
		positionenemy = GameObject.Find ("vampiro");
		// Overrides the 10000 in the field initializer, so the fighter begins with 1500.
		vida=1500;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(transform.position.x,-1.6f,0);
		if(vida>0){
		if(!victoria){
		if(x<xg+2){
			limite=true;
			animacion.SetBool("camina",false);
		}else{
			limite=false;
		}
		// Keeps the fighter at least about 1 unit to the right of the vampiro. Example: xg = 2, x
		// = 2.5 moves it to 3.5.
		if(x<xg+1){			
			transform.position=new Vector3(transform.position.x+1,transform.position.y,0);
			limite=true;
		}
		// Reaction to controlador33.kameja: rolls under 0.3 cover, 0.4–0.8 jump, and 0.8–0.9 fire
		// back if allowed. Rolls outside those bands keep the flag set for another try next frame.
		if(controlador33.kameja){
		accion = Random.value;
		if(accion<.3f){
			animacion.SetBool("cubrir",true);
			cubrio=true;
			controlador33.kameja = false;
		}
		if(accion>=.4f && accion<.8f){
			animacion.SetBool("brincar",true);
			cubrio=true;
			controlador33.kameja = false;
		
		}
			
			
			if(accion>=.8f && accion<.9f && kameja==false){
				animacion.SetBool("kameja",true);
				
				kameja =  true;
				
				podert1 = (GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0),podertbase.transform.rotation);
				kamejaef = (GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
				podert1.rigidbody2D.AddForce(new Vector2(-500,0));
				controlador33.kameja = false;
			}
		
		
		}
			if(concaido==true){
				tiempocaido=tiempocaido+1*Time.deltaTime;
				if(tiempocaido>.8f){
					controlador33.caido = true;
					concaido = false;
					tiempocaido = 0;
				}
			}
		// Set by other code, and applied regardless of distance or cubrio, for a 20-point loss.
		if(golpeadopoder){
			golpeadopoder=false;
			animacion.SetBool("golpeado",true);
			vida=vida-20;
			vidaenemy.cadena=vida;
		}
		tiempoatras=tiempoatras+1*Time.deltaTime;
		if(tiempoatras>1){
			vaatras=false;
		}
		Tiempo1=Tiempo1+1*Time.deltaTime;
		if(Tiempo1>.5f){
			if(golpedestruido==false){
				Destroy(golper);
				golpedestruido=true;
				golpeefecto = false;
				
			}
			Tiempo1 = 0;
			
		}
		
		
		Tiempo2 = Tiempo2 + 1*Time.deltaTime;
		// The upper bound 2 means the reset runs only while Tiempo2 is between 0.2 and 2.
		if(Tiempo2>=.2f && Tiempo2<2){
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
			ataque = false;
			Tiempo2 = 0;
		}
		
		// Every second this re-enables a close-range choice, firing and forward walking.
		Tiempo=Tiempo+1*Time.deltaTime;
		if(Tiempo>=1){
			terminado=true;
			Tiempo=0;
			kameja=false;
			salto=false;
			adelante=false;
		}
		
		x=transform.position.x;
		y=transform.position.y;
		// x was stored before this clamp, so it may briefly read above 6.
		if(x>6){
			transform.position = new Vector3(6,transform.position.y,0);
		}
		xg=positionenemy.transform.position.x;
		
		dx=x-xg;
		
		
		
		// A new close-range move is chosen at most once per second, and the chance is used up even
		// when controlador33.especial blocks the roll. accion3 bands: ≤0.2 step back, 0.2–0.4 and
		// 0.5–0.6 "especial" with three effects, 0.4–0.5 "patadaabajo", 0.6–0.7 "puño", 0.7–0.8
		// and 0.9–1 "patada", 0.8–0.9 cover. Example: 0.65 sets "puño", ataque and
		// controlador33.golpesimple.
		if(dx<4 && terminado && !vaatras){
			terminado = false;
			
			if(!controlador33.especial){
				accion3 = Random.value;
				
				if(accion3<=.2){
					animacion.SetBool("atras",true);
					vaatras=true;
					tiempoatras=0;
					
				}
				if(accion3>.2 && accion3<=.4){
					animacion.SetBool("especial",true);
					concaido = true;
					
					kamejaef = (GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
					// These two effects sit at z = -6, the second 5 units above the fighter.
					especialef=(GameObject)Instantiate(efectoespecial,new Vector3(transform.position.x-2,transform.position.y,-6),golpebase.transform.rotation);
					especialef2=(GameObject)Instantiate(efectoespecial2,new Vector3(transform.position.x-2,transform.position.y+5,-6),golpebase.transform.rotation);
				}
				if(accion3>.4 && accion3<=.5){
					animacion.SetBool("patadaabajo",true);
					ataque=true;
					controlador33.golpesimple = true;
				}
				if(accion3>.5 && accion3<=.6){
					animacion.SetBool("especial",true);
					concaido = true;
					
					kamejaef = (GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
					especialef=(GameObject)Instantiate(efectoespecial,new Vector3(transform.position.x-2,transform.position.y,-6),golpebase.transform.rotation);
					especialef2=(GameObject)Instantiate(efectoespecial2,new Vector3(transform.position.x-2,transform.position.y+5,-6),golpebase.transform.rotation);
				}	
				if(accion3>.6 && accion3<=.7){
					animacion.SetBool("puño",true);
					ataque=true;
					controlador33.golpesimple = true;
				}
				if(accion3>.7 && accion3<=.8){
					animacion.SetBool("patada",true);
					ataque = true;
				}
				if(accion3>.8 && accion3<=.9){
					
					animacion.SetBool("cubrir",true);
					cubrio=true;
				}
				if(accion3>.9 && accion3<=1){
					animacion.SetBool("patada",true);
					ataque = true;			
				}
				
			}
			
		}
		// A fresh accion4 is drawn every frame while farther than 4 units. 0.7–0.9 fires only if
		// no projectile fired this second and adelante is false. Firing then sets kameja, blocking
		// repeats until the timer clears it.
		if(dx>4 && vaatras==false){
			accion4 = Random.value;
			
			if(accion4<.4f && !kameja && limite==false ){
				animacion.SetBool("camina",true);
				adelante = true;
				
			}
			
			if(accion4>=.4f && accion4<.7f){
				animacion.SetBool("camina",false);
				animacion.SetBool("kameja",false);
				
			}
			
			if(accion4>=.7f && accion4<=.9f && !kameja && !adelante){
				animacion.SetBool("kameja",true);
				
				kameja =  true;
				
				kamejaef = (GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),golpebase.transform.rotation);
				podert1 = (GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+2,0),podertbase.transform.rotation);
				// Sends the projectile toward negative x, the side the vampiro is kept on by the
				// checks above.
				podert1.rigidbody2D.AddForce(new Vector2(-500,0));
			}
			
			
		}
		
		
		// Hit handling uses different ranges: "especial" within 3 costs 2, a golpe within 2 costs
		// 1, and "patadaabajo" within 2 costs 6. Only the golpe clears its flag while covering.
		if(dx<3 && controlador33.especial && !cubrio){
			
			animacion.SetBool("noqueado",true);
			controlador33.especial = false;
			vida=vida-2;
			vidaenemy.cadena = vida;
			if(golpeefecto==false){
				golper = (GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4),golpebase.transform.rotation);
				golpeefecto = true;
				golpedestruido=false;
			}
			
		}
		if(dx<2 && controlador33.golpe){
			if(!cubrio){
				animacion.SetBool("golpeado",true);
				vida=vida-1;
				vidaenemy.cadena = vida;
				
			}
			// Only one hit effect exists at a time, and the Tiempo1 cycle removes it within about
			// half a second.
			if(golpeefecto==false){
				golper = (GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4),golpebase.transform.rotation);
				golpeefecto = true;
				golpedestruido=false;
			}	
			controlador33.golpe = false;
		}
		if(dx<2 && controlador33.patadaabajo  && !cubrio){
			animacion.SetBool("golpeado",true);
			vida=vida-6;
			vidaenemy.cadena = vida;
			controlador33.patadaabajo = false;
			if(golpeefecto==false){
				golper = (GameObject)Instantiate(golpe,new Vector3(transform.position.x,transform.position.y+2,-4),golpebase.transform.rotation);
				golpeefecto = true;
				golpedestruido=false;
			}	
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
			animacion.SetBool("win",true);
			}
		}else{
			// At zero or less vida, this clears the action bools and shows "mareado" each frame
			// until Tiempo3 passes 5 s.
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
			controlador33.victoria=true;
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5){
				Application.LoadLevel(16);
			}
		}
	}
}
