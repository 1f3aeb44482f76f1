/*
 * Menu button that returns the menu to state 1. All the menu scripts share the integer key
 * menuState in PlayerPrefs, holding values 1 to 5, and each click plays slide animations on the
 * objects named Menu2 to Menu5 before writing the new state.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu1 : MonoBehaviour {
	public int menuState;
	
	// Start the menu state at one because that is where the ship is when the game starts
	public void Start(){
	PlayerPrefs.SetInt("menuState", 1);
	}
	
	// Logic for each menu button
	public void OnMouseDown () {
	GameObject menu2;
	// In state 1 no branch matches, so a click does nothing. From any other state Menu2 plays its
	// down clip, plus one clip that depends on the state: from 2 Menu3 goes up, from 3 Menu4, from
	// 4 Menu5, and from 5 no other clip plays.
	if(PlayerPrefs.GetInt("menuState") == 2){
	// GameObject.Find matches active objects by name; if none matches, the following animation
	// access throws.
	menu2 = GameObject.Find("Menu2");
    menu2.animation.Play("Menu2AnimateDown");
	GameObject menu3 = GameObject.Find("Menu3");
    menu3.animation.Play("Menu3AnimateUp");
	PlayerPrefs.SetInt("menuState", 1);
	}
	else if(PlayerPrefs.GetInt("menuState") == 3){
	menu2 = GameObject.Find("Menu2");
    menu2.animation.Play("Menu2AnimateDown");
	GameObject menu4 = GameObject.Find("Menu4");
    menu4.animation.Play("Menu4AnimateUp");
    PlayerPrefs.SetInt("menuState", 1);
	}
	else if(PlayerPrefs.GetInt("menuState") == 4){
	menu2 = GameObject.Find("Menu2");
    menu2.animation.Play("Menu2AnimateDown");
	GameObject menu5 = GameObject.Find("Menu5");
    menu5.animation.Play("Menu5AnimateUp");
    PlayerPrefs.SetInt("menuState", 1);
	}
	else if(PlayerPrefs.GetInt("menuState") == 5){
	menu2 = GameObject.Find("Menu2");
    menu2.animation.Play("Menu2AnimateDown");
    PlayerPrefs.SetInt("menuState", 1);
	}
	}
}
