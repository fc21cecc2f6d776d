/*
 * Each frame, while any touch is active or the left mouse button is pressed, checks whether the
 * point falls inside one of three box colliders. The matching box stores 1, 2 or 3 in
 * instanciador.jugador.
 */
using UnityEngine;

public class jugador : MonoBehaviour {
	
	
	
	public GameObject jugador1;
	public GameObject jugador3;
	public GameObject jugador4;
	
	private BoxCollider2D pjugador1;
	private BoxCollider2D pjugador3;
	private BoxCollider2D pjugador4;
	
	private  Animator animacion;
	
	
	// Use this for initialization
	void Start () {
		pjugador1 = jugador1.GetComponent<BoxCollider2D>();
		pjugador3 = jugador3.GetComponent<BoxCollider2D>();
		pjugador4 = jugador4.GetComponent<BoxCollider2D>();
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
		// Only the mouse position is converted to world space; the touch count only decides
		// whether to check.
		if (numoftouches > 0 || Input.GetMouseButtonDown(0))
		{
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(touchPosition.x, touchPosition.y);
			
			
			bool here1 = pjugador1.OverlapPoint(touchPos);
			bool here3 = pjugador3.OverlapPoint(touchPos);
			bool here4 = pjugador4.OverlapPoint(touchPos);
			
			
			
			// The checks are not exclusive; if boxes overlap, the last match wins, so 3 beats 2
			// and 2 beats 1.
			if (here1) {
				instanciador.jugador=1;
				
			} 
			if (here3){
				instanciador.jugador=2;
				
				
			}
			if(here4){
				instanciador.jugador=3;
				
				
			}
			
			
			
		}
	}
	
}
