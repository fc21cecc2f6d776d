using UnityEngine;

public class penemy : MonoBehaviour {
	private GameObject positionenemy;
	private float xg;
	private float xy;
	// Use this for initialization
	void Start () {
	
		// Find runs only once, so an object named enemy must exist at start.
		positionenemy = GameObject.Find("enemy");
	}
	
	// Update is called once per frame
	void Update () {
		xg = positionenemy.transform.position.x;
		xy = positionenemy.transform.position.y;
		// Stays two units above the enemy, with z forced to 0.
		transform.position=new Vector3(xg,xy+2,0);
	}
}
