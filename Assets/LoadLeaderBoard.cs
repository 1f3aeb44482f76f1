/*
 * Clicking this object's collider builds a new OpenFeint facade each time and opens one fixed
 * leaderboard's dashboard.
 */
using UnityEngine;

public class LoadLeaderBoard : MonoBehaviour {
		
	private static OpenFeintFacade openFeint;
	static OpenFeintController instance = null;
	
	void OnMouseDown(){
		
		Debug.Log ("i am working");
		
		openFeint = new OpenFeintFacade();
		openFeint.LaunchDashboardWithLeaderboardID("1091187");
		
	}
	
	
	

}
