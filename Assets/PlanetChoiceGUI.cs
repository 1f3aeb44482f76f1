/*
 * Draws a label-less button, styled by textStyle1, that loads the PlanetLevel1 scene when clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class PlanetChoiceGUI : MonoBehaviour
{
	public GUIStyle textStyle1;
	
	public virtual void OnGUI()
	{
		// The rectangle is in GUI pixels from the top-left corner: x 40, y 580, width 305 and
		// height 70, so it does not scale with screen size.
		if (GUI.Button(new Rect(40, 580, 305, 70), string.Empty, textStyle1))
		{
			Application.LoadLevel("PlanetLevel1");
		}
	}
}
