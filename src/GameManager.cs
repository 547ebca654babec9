/*
 * Holding Escape sets a flag in Update; while it is set, OnGUI draws a quit prompt whose Yes
 * button quits the application and whose No button clears the flag.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public bool QuitGameDialogue = false;
	public GUISkin guiskin;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKey(KeyCode.Escape))
			QuitGame();
	}

	private void QuitGame(){
		QuitGameDialogue = true;
	}

	void OnGUI(){

		GUI.skin= guiskin;

		if(QuitGameDialogue){

			// At screen width 1020 the box is 1000 wide from x 10, and 200 tall centred
			// vertically.
			GUI.Box(new Rect(Screen.width/2 - Screen.width / 1.02f / 2 , Screen.height / 2 -100, Screen.width / 1.02f , 200), "");
			GUI.TextField(new Rect(Screen.width/2 - Screen.width / 1.02f / 2 , Screen.height / 2 -100, Screen.width / 1.02f , 200), "\n \t\t\t¿Quit Game?");

			if(GUI.Button (new Rect(Screen.width/2 - Screen.width /1.02f/3, Screen.height /2 - 25, 100, 50), "Yes"))
				Application.Quit();

			if(GUI.Button(new Rect(Screen.width /2 + Screen.width /1.02f/15, Screen.height /2 - 25,100, 50), "No"))
				QuitGameDialogue = false;
		}

	}
}
