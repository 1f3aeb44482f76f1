/*
 * Clicking this object opens the OpenFeint dashboard through one static facade, created on the
 * first click.
 */
using UnityEngine;

public class OpenDash : MonoBehaviour {
	
	private static OpenFeintFacade openFeint;
	
	void OnMouseDown(){
		
		if (openFeint == null) {
			openFeint = new OpenFeintFacade();
		}
		openFeint.OpenDashboard();
	}
	
}
