using UnityEngine;


public class levelEnd : MonoBehaviour
{
	public GUIStyle textStyle1;    // the GUIStyle that we will display the text in
	public string textString1 = "Hello World\nI've got 2 lines...";
	public float theNextLevel;
	
	void OnGUI ()
	{
	    // Make a text area for the level text
	    textString1 = GUI.TextArea(new Rect(155, 280, 200, 100), textString1, textStyle1);
		
		if(GUI.Button(new Rect(150,275,200,50), "Home", textStyle1)) 
		{
			// Setting buttonCount2 to 1 makes level 2 show as open the next time the grid loads.
			PlayerPrefs.SetInt("buttonCount2", 1);
			Application.LoadLevel("mainMenu");
		}
	}
}
