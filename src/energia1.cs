using UnityEngine;
using UnityEngine.UI;

public class energia1 : MonoBehaviour {
	private Text txt;
	public static float cadena=0;
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
		// The static value outlives scenes; it is zeroed whenever this label starts.
		cadena=0;
	}
	
	// Update is called once per frame
	void Update () {
		txt.text = "Energia: "+cadena;
	}
}
