/*
 * Shows one button that reloads the first scene in the build.
 */
using UnityEngine;

public class loseScript : MonoBehaviour {
	
	void OnGUI () {
		if (GUI.Button(new Rect(10, 10, 300, 50), "You Lost. Press to Play Again."))
		{
			Application.LoadLevel(0);
		}
	}
}
