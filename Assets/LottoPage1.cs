/*
 * Draws two buttons in the blank style every GUI pass: the strip at the top loads the Main scene,
 * and the strip lower down loads LottoPage2.
 */
using System;
using UnityEngine;

[Serializable]
    public class LottoPage1 : MonoBehaviour{
    	public GUIStyle blankButton;
    	
    	public void OnGUI () {
    	if (GUI.Button (new Rect (300,0,480,100),"", blankButton)) {
            Application.LoadLevel("Main");
        }
    	if (GUI.Button (new Rect (0,700,480,100),"", blankButton)) {
            Application.LoadLevel("LottoPage2");
        }
        }
    }
