using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
		GUI.contentColor = Color.yellow;
		GUI.contentColor= Color.cyan;
		
		// The rect is in fixed screen pixels; Quit does nothing inside the editor.
		if (GUI.Button(new Rect(45, 500, 200, 100), "Salir"))
		{
			
			Application.Quit();
			
		}
	}








}
