/*
 * Plays the tapping round: Start puts the static SeleccionDeSkin.SelectedSkin texture on this
 * object's material, each frame counts new touches down and loads EndGame once the count reaches
 * zero, and OnGUI shows the remaining count or, after Escape, a quit prompt.
 */
using UnityEngine;

public class GameScript : MonoBehaviour {

	public int necesaryTouches;
	public bool QuitGameDialogue = false;
	public GUISkin guiskin;
	public Texture textureForBox;
	public Color FontColor;
	public float posicionX;
	public float posicionY;
	public int sizeFont;

	public KeyCode esc;
	// Use this for initialization
	void Start () {
		GetSelectedSkin ();
	}
	
	// Update is called once per frame
	void Update () {

		CheckInput ();
		CheckTouches ();	
	}

	void GetSelectedSkin (){
		transform.renderer.material.mainTexture = SeleccionDeSkin.SelectedSkin;
	}

	void CheckTouches( ){
		// Only touch 0 entering Began is counted, so a held finger lowers the count once.
		if (Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Began)
				necesaryTouches--;
		}

		if (necesaryTouches == 0){
			Application.LoadLevel("EndGame");
		}
	}

	void CheckInput(){
		if(Input.GetKey(KeyCode.Escape))
			QuitGame();
	}

	private void QuitGame(){
		QuitGameDialogue = true;
	}

	void OnGUI(){
		GUI.skin= guiskin;
		// Integer arithmetic makes sizeFont a percentage of screen height: 1080 * 5 / 100 gives
		// 54.
		guiskin.label.fontSize = Screen.height* sizeFont /100;

		if(QuitGameDialogue) {
			GUI.Box(new Rect(Screen.width/2 - Screen.width / 1.02f / 2 , Screen.height / 2 -100, Screen.width / 1.02f , 200), "");
			GUI.TextField(new Rect(Screen.width/2 - Screen.width / 1.02f / 2 , Screen.height / 2 -100, Screen.width / 1.02f , 200), "\n \t\t\t¿Quit Game?");

			if(GUI.Button (new Rect(Screen.width/2 - Screen.width /1.02f/3, Screen.height /2 - 25, 100, 50), "Yes"))
				Application.Quit();

			if(GUI.Button(new Rect(Screen.width /2 + Screen.width /1.02f/15, Screen.height /2 - 25,100, 50), "No"))
				QuitGameDialogue = false;
		}
		// The count is hidden while the quit prompt is open.
		if(!QuitGameDialogue){
			GUI.Label(new Rect(Screen.width/2 - Screen.height/4 /posicionX, Screen.height/2 - Screen.height/2 /posicionY, Screen.width/4,Screen.height/4), "" + necesaryTouches);
		}
	}
}
