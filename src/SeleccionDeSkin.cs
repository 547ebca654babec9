/*
 * Keeps the chosen skin in static fields, which outlive scene loads, and in PlayerPrefs under
 * SelectedSkin, which outlives restarts. Start restores it from the saved index; Click maps a
 * button's GameObject name to a skins index, saves it and refreshes the display name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SeleccionDeSkin : MonoBehaviour {


	public static string SelectedSkinName;
	public static Texture SelectedSkin;
	
	private static Dictionary<string,int> ButtonNameSwitchOption = new Dictionary<string, int>
	{ 
		{"HuevoKinoko", 0}, 
		{"HuevoNaranja", 1},
		{"HuevoVioleta", 2},
		{"HuevoVerde", 3}
	};

	public Texture[] skins = new Texture[4];
	// Use this for initialization
	void Start () 
	{
		// The texture is only restored when no skin is held yet; PlayerPrefs.GetInt yields 0 for a
		// missing key, so a first run gets skins[0].
		if (SelectedSkin == null) {
			SelectedSkin = GetTextureFromSavedSkins(PlayerPrefs.GetInt("SelectedSkin"));
		}
		switch(PlayerPrefs.GetInt("SelectedSkin")){
			case 0:
				SelectedSkinName = "DEFAULT";
				break;
			case 3:
				SelectedSkinName = "ORANGE";
				break;
			case 2:
				SelectedSkinName = "PURPLE";
				break;
			case 1:
				SelectedSkinName = "GREEN";
				break;
		}
	}

	public Texture GetTextureFromSavedSkins (int position){
		return skins[position];
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void Click () {

		int optionNumber;

		// Button order and array index differ: HuevoNaranja stores 3, HuevoVerde stores 1, and the
		// name switch below maps those same indices to ORANGE and GREEN.
		if (name != null && ButtonNameSwitchOption.TryGetValue (name, out optionNumber)) {
			switch (optionNumber) {
			case 0:
				Debug.Log("Soy el huevo Kinoko");
				SelectedSkin = skins[0];
				PlayerPrefs.SetInt("SelectedSkin",0);
				Debug.Log("SelectedSkinName equals " + SelectedSkinName);
			break;
			case 1:
				Debug.Log("Soy el huevo Naranja");
				SelectedSkin = skins[3];
				PlayerPrefs.SetInt("SelectedSkin",3);
			break;
			case 2:
				Debug.Log("Soy el huevo Violeta");
				SelectedSkin = skins[2];
				PlayerPrefs.SetInt("SelectedSkin",2);
			break;
			case 3:
				Debug.Log("Soy el huevo Verde");
				SelectedSkin = skins[1];
				PlayerPrefs.SetInt("SelectedSkin",1);
			break;
			}
		
		}
		switch(PlayerPrefs.GetInt("SelectedSkin")){
			case 0:
				SelectedSkinName = "DEFAULT";
				break;
			case 3:
				SelectedSkinName = "ORANGE";
				break;
			case 2:
				SelectedSkinName = "PURPLE";
				break;
			case 1:
				SelectedSkinName = "GREEN";
				break;
			}
	}

}
