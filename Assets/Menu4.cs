/*
 * Menu button that moves the menu to state 4 through the shared menuState key, playing clips on
 * the named menu objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu4 : MonoBehaviour {
	public int menuState;
	
	public void OnMouseDown () {
		GameObject menu5;
		GameObject menu2;
		// State 4 has no branch. Every other state plays Menu5's down clip, plus one up clip:
		// Menu2 from state 1, Menu3 from 2 and Menu4 from 3. From 5 only Menu5 moves.
		if(PlayerPrefs.GetInt("menuState") == 1)
		{
		menu2 = GameObject.Find("Menu2");
    	menu2.animation.Play("Menu2AnimateUp");
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateDown");
		PlayerPrefs.SetInt("menuState", 4);
		}
		else if(PlayerPrefs.GetInt("menuState") == 2)
		{
		GameObject menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateUp");
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateDown");
    	PlayerPrefs.SetInt("menuState", 4);
		}
		else if(PlayerPrefs.GetInt("menuState") == 3)
		{
		GameObject menu4;
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateUp");
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateDown");
    	PlayerPrefs.SetInt("menuState", 4);
		}
		else if(PlayerPrefs.GetInt("menuState") == 5)
		{
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateDown");
    	PlayerPrefs.SetInt("menuState", 4);
		}
	}
}
