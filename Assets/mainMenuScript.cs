/*
 * Main menu built with immediate-mode GUI whose three stacked buttons open the level choice scene,
 * open the instructions scene, or quit the application.
 */
using UnityEngine;

public class mainMenuScript : MonoBehaviour {
	public GUIStyle textStyle1;
	public GUIStyle textStyle2;
	
	void Start ()
	{
		// NeverSleep lets the screen stay on during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void OnGUI () {
		if (GUI.Button(new Rect(140,500,200,50), "Start Game")) 
		{
			Application.LoadLevel("LevelChoice");
		}
		if (GUI.Button(new Rect(140,560,200,50), "Instructions")) 
		{
			Application.LoadLevel("Instructions");
		}
		if (GUI.Button(new Rect(140,620,200,50), "Quit")) 
		{
			Application.Quit();
		}
	}
}
