using UnityEngine;

public class inicio : MonoBehaviour {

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
		
		if (GUI.Button(new Rect(45, 200, 200, 100), "Jugar "))
		{
			// This is a build-settings scene index, so reordering scenes there changes what loads.
			Application.LoadLevel(3);
		
		}
		
		if (GUI.Button(new Rect(45, 600, 200, 100), "Salir"))
		{
		
			Application.Quit();
		
		}
	}








}
