/*
 * Runs a computer-controlled fighter frame by frame. It pins itself to a fixed height, keeps its
 * distance from the object named "guerrero2", and uses random rolls to block, jump, attack,
 * retreat or fire a projectile, with an Animator bool for each. Timers built from Time.deltaTime
 * pace it: a 0.2 s timer clears the action bools, and a 1 s timer allows the next close-range
 * choice and another projectile. Hits arrive as static flags on controlador7, which are cleared
 * once handled, and each health change is copied to vidaenemy.cadena. At zero health it plays a
 * dazed pose, sets controlador7.victoria and loads scene 3 after five seconds.
 */
using UnityEngine;

public class enemy7 : MonoBehaviour {
private Animator animacion;
private GameObject positionenemy;
private GameObject golper;
private GameObject podert1;
private GameObject pefectokameja;
private GameObject pefectoespecial;
public GameObject golpe;
public GameObject golpebase;
public GameObject podertbase;
public GameObject podert;
public GameObject efectokameja;
public GameObject efectoespecial;
public static float y;
private float xg;
private float dx;
private float Tiempo;
private float Tiempo1;
private float Tiempo3;
/// <summary>
/// These two guard the single hit effect golper: golpeefecto blocks a second spawn, and
/// golpedestruido marks one as waiting for the 0.5 s timer to destroy it.
/// </summary>
private bool golpedestruido=true;
private bool golpeefecto=false;
public static bool golpeadopoder;
private float accion;
public static bool salto;
public static bool cubrio;
private float accion2;
private float accion3;
private float accion4;
private float Tiempo2;
public static bool ataque;
/// <summary>
/// Starts true, so no projectile fires until the first 1 s tick clears it.
/// </summary>
private bool kameja=true;
private bool adelante;
private bool limite;
public static bool patadaabajo;
public static bool victoria;
private bool vaatras;
private float tiempoatras;
/// <summary>
/// Start overwrites this with 2000; damage subtracts from it and can take it below zero.
/// </summary>
private int vida=10000;
/// <summary>
/// Permits one close-range choice, used up when taken and restored on each 1 s tick.
/// </summary>
private bool terminado=true;
private bool concaido;
private float tiempocaido;




	void Start () {
		animacion = GetComponent <Animator> ();
		positionenemy = GameObject.Find ("guerrero2");
		vida = 2000;
		animacion.SetBool ("nuevo",true);
	}
	/// <summary>
	/// x is read at the top of Update before it is refreshed lower down, so the spacing checks use
	/// last frame's x and xg (both 0 on the first frame).
	/// </summary>
	public static float x=0;
	void Update () {
		transform.position = new Vector3 (transform.position.x, -1.4f, 0);
		if(vida>0){
		if(!victoria){
		// Within 2 units right of the opponent, walking stops and limite blocks advancing. Within
		// 1 unit, the fighter is pushed 1 unit right per frame; for example, with the opponent at
		// 0 and the fighter at 0.5, it moves to 1.5.
		if(x<xg+2){
			limite=true;
			animacion.SetBool("camina",false);
		}else{limite=false;}
		if(x<xg+1){
			transform.position= new Vector3(transform.position.x+1f,transform.position.y,0);
			limite=true;
		}
		// A roll below 0.3 blocks, 0.4–0.8 jumps, and 0.8–0.9 fires a projectile if one is
		// available. A roll of 0.3–0.4, 0.9 or above, or 0.8–0.9 with kameja true leaves the flag
		// set, so the roll repeats next frame.
		if(controlador7.kameja){
			accion=Random.value;
		if(accion<0.3f){
			animacion.SetBool("cubrir",true);
			cubrio=true;
			controlador7.kameja=false;
		}
		if(accion>=0.4f && accion<0.8f){
					animacion.SetBool ("brincar", true);
					cubrio=true;
					controlador7.kameja=false;
		}
				if(accion>=0.8f && accion<0.9f  && kameja==false){
					animacion.SetBool ("kameja", true);
					kameja=true;
					pefectokameja=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),podertbase.transform.rotation);
					podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+3,0),podertbase.transform.rotation);
					// The negative force sends the projectile toward lower x, where the spacing
					// checks keep the opponent.
					podert1.rigidbody2D.AddForce(new Vector2(-500,0));
					controlador7.kameja=false;
				}
		}
				
				// Started by the special; 0.8 s later it raises controlador7.caido once and stops.
				if(concaido){
					tiempocaido+=1*Time.deltaTime;
					if(tiempocaido>0.8f){
						controlador7.caido=true;
						concaido=false;
						tiempocaido=0;
					}

				}

				// A power hit costs 20 whatever the distance or blocking.
				if(golpeadopoder){
				golpeadopoder=false;
				animacion.SetBool ("golpeado",true);
				vida-=20;
				vidaenemy.cadena=vida;
				}
				// While vaatras is set, both range branches are blocked until 1 s after the last
				// retreat reset tiempoatras.
				tiempoatras+=1*Time.deltaTime;
				if(tiempoatras>1f){
					vaatras=false;
				}
				// Because this timer is not reset when the effect spawns, a hit effect lasts
				// anywhere from one frame to 0.5 s.
				Tiempo1+=1*Time.deltaTime;
				if(Tiempo1>0.5f){
				if(golpedestruido==false){	Destroy (golper);
					golpedestruido=true;
					golpeefecto=false;
				}
				Tiempo1=0;
				}
				// Every 0.2 s the action bools, cubrio and ataque are cleared, so a block protects
				// only until the next tick.
				Tiempo2 += 1 * Time.deltaTime;
				if (Tiempo2 >= 0.2f && Tiempo2 < 2) {
			animacion.SetBool ("patada", false);
			animacion.SetBool ("noqueado", false);
			animacion.SetBool ("golpeado", false);
			animacion.SetBool ("brincar", false);
			animacion.SetBool ("cubrir", false);
			animacion.SetBool ("kameja", false);
			animacion.SetBool ("especial", false);
			animacion.SetBool ("patada", false);
			animacion.SetBool ("puño", false);
			animacion.SetBool ("patadaabajo", false);
			animacion.SetBool ("atras", false);
					cubrio=false;
					ataque=false;
			Tiempo2=0;}
				// Each second this allows the next close-range choice and another projectile, and
				// clears adelante so a projectile can be chosen while far.
				Tiempo += 1 * Time.deltaTime;
				if (Tiempo >= 1f) {
			terminado=true;
						Tiempo=0;
						
			kameja=false;
			salto=false;
			adelante=false;
		}
				x = transform.position.x;
		y = transform.position.y;
		if(x>6){
			transform.position= new Vector3(6,transform.position.y,0);
		}
				xg = positionenemy.transform.position.x;
				// A positive dx means the opponent is at lower x. For example, fighter 5 and
				// opponent 2 give dx 3: close range, but too far for the special hit (needs under
				// 3) and for punches (under 2).
				dx = x - xg;

				if(dx<4 && terminado && !vaatras){
					terminado=false;
					// Skipped while controlador7.especial is set. The bands are: 0.2 or less,
					// retreat pose without the lock; 0.2–0.4, special; 0.4–0.5, low kick; 0.5–0.6,
					// jump; 0.6–0.7, punch; 0.7–0.8, retreat with the 1 s lock; 0.8–0.9, block;
					// above 0.9, kick.
					if(!controlador7.especial){
					accion3=Random.value;
				if(accion3<=0.2){
					animacion.SetBool ("atras", true);
				}
				if(accion3>0.2 && accion3<=0.4){
					animacion.SetBool ("especial", true);
					// The special effect appears at the opponent's x, not this fighter's.
					pefectoespecial=(GameObject)Instantiate(efectoespecial,new Vector3(xg,transform.position.y,0),podertbase.transform.rotation);
					concaido=true;
				}
					if (accion3>0.4 && accion3<=0.5) {
					animacion.SetBool ("patadaabajo", true);
					ataque=true;
						controlador7.golpesimple=true;
					}
				if(accion3>0.5 && accion3<=0.6){
					animacion.SetBool ("brincar", true);
					cubrio=true;
				}
				if(accion3>0.6 && accion3<=0.7){
					animacion.SetBool ("puño", true);
					ataque=true;
						controlador7.golpesimple=true;
				}
				if(accion3>0.7 && accion3<=0.8){
					animacion.SetBool ("atras", true);
					vaatras=true;
					tiempoatras=0;
				}
				if(accion3>0.8 && accion3<=0.9){
					animacion.SetBool ("cubrir", true);
					cubrio=true;
				}
				if(accion3>0.9 && accion3<=1){
					animacion.SetBool ("patada", true);
					ataque=true;
				}
					}
				}
				// Rolled every frame while far (dx of exactly 4 takes neither branch). Below 0.4
				// it walks unless at the limit or a projectile is out this second; 0.4–0.7 it
				// stands; 0.7–0.9 it fires if free and not advancing.
				if(dx>4  && !vaatras){
					accion4=Random.value;
				if(accion4<0.4f  && kameja==false && !limite){
					animacion.SetBool ("camina", true);
					adelante=true;
				}
				if(accion4>=0.4f && accion4<0.7f){
					animacion.SetBool ("camina", false);
					animacion.SetBool ("kameja", false);
				}
				if(accion4>=0.7f && accion4 <=0.9f && kameja==false  && !adelante){
					animacion.SetBool ("kameja", true);
					kameja=true;
					pefectokameja=(GameObject)Instantiate(efectokameja,new Vector3(transform.position.x,transform.position.y,0),podertbase.transform.rotation);
					podert1=(GameObject)Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y+3,0),podertbase.transform.rotation);
					podert1.rigidbody2D.AddForce(new Vector2(-500,0));
				}
				}
				// A special within 3 units costs 2 unless blocking, and its flag is consumed only
				// when it lands.
				if(dx<3 && controlador7.especial && !cubrio){
					animacion.SetBool ("noqueado", true);
					controlador7.especial=false;
					vida-=2;
					vidaenemy.cadena=vida;
					if(golpeefecto==false){
					golper=(GameObject)Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;}
				}
				// A plain hit within 2 units costs 1 unless blocking, but the effect spawns and
				// the flag clears either way.
				if(dx<2 && controlador7.golpe){
					if(cubrio==false){
					animacion.SetBool ("golpeado", true);
						vida-=1;
						vidaenemy.cadena=vida;
					}
					if(golpeefecto==false){
					golper=(GameObject)Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4f), golpebase.transform.rotation);
					golpeefecto=true;
					golpedestruido=false;}
					controlador7.golpe=false;
				}
				// A low kick within 2 units costs 6; a blocked one leaves its flag set for later
				// frames.
				if(dx<2 && controlador7.patadaabajo && !cubrio){
					animacion.SetBool ("golpeado", true);
					vida-=6;
					vidaenemy.cadena=vida;
					controlador7.patadaabajo=false;
					if(golpeefecto==false){
					golper=(GameObject)Instantiate (golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4f), golpebase.transform.rotation);
						golpeefecto=true;
						golpedestruido=false;
					}
				}}
				else{
				animacion.SetBool ("patada", false);
				animacion.SetBool ("noqueado", false);
				animacion.SetBool ("golpeado", false);
				animacion.SetBool ("brincar", false);
				animacion.SetBool ("cubrir", false);
				animacion.SetBool ("kameja", false);
				animacion.SetBool ("especial", false);
				animacion.SetBool ("patada", false);
				animacion.SetBool ("puño", false);
				animacion.SetBool ("patadaabajo", false);
				animacion.SetBool ("atras", false);
					animacion.SetBool ("win",true);
				}
				}else{
		animacion.SetBool ("patada", false);
		animacion.SetBool ("noqueado", false);
		animacion.SetBool ("golpeado", false);
		animacion.SetBool ("brincar", false);
		animacion.SetBool ("cubrir", false);
		animacion.SetBool ("kameja", false);
		animacion.SetBool ("especial", false);
		animacion.SetBool ("patada", false);
		animacion.SetBool ("puño", false);
		animacion.SetBool ("patadaabajo", false);
		animacion.SetBool ("atras", false);
					animacion.SetBool ("mareado",true);
					controlador7.victoria=true;
					Tiempo3+=1*Time.deltaTime;
					if(Tiempo3>5){
						Application.LoadLevel (3);
					}
		}
	}
}
