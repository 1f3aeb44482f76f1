/*
 * On start, reads the saved main score (0 if never saved) and reports it once.
 */
using UnityEngine;

public class SendScore : MonoBehaviour {
	private static OpenFeintFacade openFeint;
	static OpenFeintController instance = null;
	
		// Use this for initialization
	void Start () {
		
		int score = PlayerPrefs.GetInt("playerMainScore");

		// It is submitted only outside the editor while a user is logged in.
		OpenFeintController.ReportScore(score, "1091187");
				Debug.Log(score);
				
	}
	
	
}
