using UnityEngine;
using UnityEngine.UI;

public class energia : MonoBehaviour {
	private Text txt;
	public static string cadena="on";
	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
		// cadena is static, so this reset runs on every scene load, not just once.
		cadena="ON";
	}
	
	// Update is called once per frame
	void Update () {
		txt.text = "energia: "+cadena;
	}
}
