/*
 * Shows the stored playerMainScore in this object's TextMesh, refreshing it every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MainScore : MonoBehaviour {
	
	public int theMainScore;
	public GameObject theText;
	
	public void Update() {
	theMainScore = PlayerPrefs.GetInt("playerMainScore");
	print(theMainScore);
	GetComponent<TextMesh>().text = "" + theMainScore;
	// A missing key reads as 0, which also hides theText.
	if(theMainScore == 0)
		theText.SetActiveRecursively(false);
		
	}
}
