/*
 * Same tap test as the first selector, but the three boxes store 70, 71 and 72 in
 * instanciador.jugador. These are the values inicio2's "Jugar" button maps to purchase checks.
 */
using UnityEngine;

public class jugadorm : MonoBehaviour {
	
	
	
	public GameObject jugador1;
	public GameObject jugador2;
	public GameObject jugador3;
	
	private BoxCollider2D pjugador1;
	private BoxCollider2D pjugador2;
	private BoxCollider2D pjugador3;
	
	
	private  Animator animacion;
	
	
	// Use this for initialization
	void Start () {
		pjugador1 = jugador1.GetComponent<BoxCollider2D>();
		pjugador2 = jugador2.GetComponent<BoxCollider2D>();
		pjugador3 = jugador3.GetComponent<BoxCollider2D>();
		
		animacion = GetComponent<Animator> ();
		
		
	}
	// Update is called once per frame
	void Update () {
		
		
		tocandopantalla ();
		
		
	}
	
	public void tocandopantalla(){
		int numoftouches = 0;
		foreach (Touch myTouch in Input.touches)
		{
			if (myTouch.phase != TouchPhase.Ended && myTouch.phase != TouchPhase.Canceled)
			{
				numoftouches++;
			}
		}
		// Only the mouse position is converted to world space; the touch count only gates the
		// check.
		if (numoftouches > 0 || Input.GetMouseButtonDown(0))
		{
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(touchPosition.x, touchPosition.y);
			
			
			bool here1 = pjugador1.OverlapPoint(touchPos);
			bool here2 = pjugador2.OverlapPoint(touchPos);
			bool here3 = pjugador3.OverlapPoint(touchPos);
			
			
			
			// If boxes overlap, later matches overwrite earlier ones, so 72 wins over 71 and 70.
			if (here1) {
				instanciador.jugador=70;
				
			} 
			if (here2){
				instanciador.jugador=71;
				
				
			}
			if(here3){
				instanciador.jugador=72;
				
				
			}
			
			
			
		}
	}
	
	
}
