/*
 * Handles a click by reading the PlayerPrefs key "menuState", which Menu2 also reads and writes,
 * swapping panels by name, then storing 3 for every handled state, so Menu2 and Menu3 clicks
 * alternate the lowered panel.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu3 : MonoBehaviour {
	public int menuState;
	
	public void OnMouseDown () {
		GameObject menu4;
		GameObject menu2;
		
		// Raises whichever panel the current state lowered, then lowers Menu4. A click in state 3
		// does nothing.
		if(PlayerPrefs.GetInt("menuState") == 1)
		{
		menu2 = GameObject.Find("Menu2");
    	menu2.animation.Play("Menu2AnimateUp");
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateDown");
		PlayerPrefs.SetInt("menuState", 3);
		}
		else if(PlayerPrefs.GetInt("menuState") == 2)
		{
		// A Menu2 click leaves state 2 after lowering Menu3, so Menu3 is raised again here before
		// Menu4 drops.
		GameObject menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateUp");
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateDown");
    	PlayerPrefs.SetInt("menuState", 3);
		}
		else if(PlayerPrefs.GetInt("menuState") == 4)
		{
		GameObject menu5;
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateDown");
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateUp");
    	PlayerPrefs.SetInt("menuState", 3);
		}
		else if(PlayerPrefs.GetInt("menuState") == 5)
		{
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateDown");
    	PlayerPrefs.SetInt("menuState", 3);
		}
	}
}
