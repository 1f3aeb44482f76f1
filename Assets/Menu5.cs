/*
 * Menu button that moves the menu to state 5 through the shared menuState key, playing clips on
 * the named menu objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu5 : MonoBehaviour {
	public int menuState;
	
	public void OnMouseDown () {
		GameObject menu2;
		
		// From state k this plays only the up clip of the object named Menu(k+1). State 1, for
		// example, raises Menu2, and state 4 raises Menu5. State 5 has no branch, so repeat clicks
		// do nothing.
		if(PlayerPrefs.GetInt("menuState") == 1)
		{
		menu2 = GameObject.Find("Menu2");
    	menu2.animation.Play("Menu2AnimateUp");
		PlayerPrefs.SetInt("menuState", 5);
		}
		else if(PlayerPrefs.GetInt("menuState") == 2)
		{
		GameObject menu3 = GameObject.Find("Menu3");
    	menu3.animation.Play("Menu3AnimateUp");
    	PlayerPrefs.SetInt("menuState", 5);
		}
		else if(PlayerPrefs.GetInt("menuState") == 3)
		{
		GameObject menu4;
		menu4 = GameObject.Find("Menu4");
    	menu4.animation.Play("Menu4AnimateUp");
    	PlayerPrefs.SetInt("menuState", 5);
		}
		else if(PlayerPrefs.GetInt("menuState") == 4)
		{
		GameObject menu5;
		menu5 = GameObject.Find("Menu5");
    	menu5.animation.Play("Menu5AnimateUp");
    	PlayerPrefs.SetInt("menuState", 5);
		}
	}
}
