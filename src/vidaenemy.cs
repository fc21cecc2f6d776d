using UnityEngine;
using UnityEngine.UI;

public class vidaenemy : MonoBehaviour {
	private Text txt;
	public static int cadena=0;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
		// Reset on every scene start, since the static outlives the scene.
		cadena=1000;
	}
	
	// Update is called once per frame
	void Update () {
		txt.text = "Vida: "+cadena;
	}
}
