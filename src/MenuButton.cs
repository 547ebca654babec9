/*
 * Maps this GameObject's name to a scene when Click is called: SKINS opens SkinSelection, PLAY
 * opens InGame.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuButton : MonoBehaviour {

	private static Dictionary<string,int> NameSwitchOption = new Dictionary<string, int>
	{ 
		{"SKINS", 0}, 
		{"PLAY", 1} 
	};

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Click(){

		int optionNumber;
		// Any other name matches no entry, so the click does nothing.
		if(name != null && NameSwitchOption.TryGetValue(name, out optionNumber)){
			switch (optionNumber)
			{
				case 0: Application.LoadLevel("SkinSelection") ;break;
				case 1: Application.LoadLevel("InGame") ;break;

			}	
		}

	}
}
