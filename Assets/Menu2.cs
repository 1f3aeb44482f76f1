/*
 * Menu button that moves the menu to state 2, reading and writing the menuState key shared with
 * the other menu scripts and animating the objects found by name.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu2 : MonoBehaviour {
	public int menuState;
	
	public void OnMouseDown () {
		GameObject menu2;
		GameObject menu3;
		
		// State 2 has no branch, so a second click does nothing. From 1, Menu2 slides up and Menu3
		// slides down. From 3, 4 or 5, Menu3 slides down, and from 3 Menu4 also slides up, or from
		// 4 Menu5 does.
		if(PlayerPrefs.GetInt("menuState") == 1)
		{
		menu2 = GameObject.Find("Menu2");
    	menu2.animation.Play("Menu2AnimateUp");
		menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateDown");
		PlayerPrefs.SetInt("menuState", 2);
		}
		else if(PlayerPrefs.GetInt("menuState") == 3)
		{
		menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateDown");
		GameObject menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateUp");
    	PlayerPrefs.SetInt("menuState", 2);
		}
		else if(PlayerPrefs.GetInt("menuState") == 4)
		{
		GameObject menu5;
		menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateDown");
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateUp");
    	PlayerPrefs.SetInt("menuState", 2);
		}
		else if(PlayerPrefs.GetInt("menuState") == 5)
		{
		menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateDown");
    	PlayerPrefs.SetInt("menuState", 2);
		}
	}
}
