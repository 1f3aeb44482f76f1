/*
 * theEnd adds the level score to the saved main score and records the completed-level number read
 * at Start plus one. It then zeroes the Score object's level score, restores health to 100 and
 * loads the level choice scene.
 */
using UnityEngine;

public class levelComplete : MonoBehaviour
{
	private int completedLevelNumber;
	private int theLevelScore;
	private int theMainScore;
	
	void Start ()
	{
		completedLevelNumber = PlayerPrefs.GetInt("levelCompleted") + 1;
	}
	
	void Update ()
	{
	}
	
	void theEnd ()
	{
		theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
		theMainScore = PlayerPrefs.GetInt("playerMainScore");
		PlayerPrefs.SetInt("playerMainScore", theLevelScore + theMainScore);
		PlayerPrefs.SetInt("levelCompleted", completedLevelNumber);
		GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
		PlayerPrefs.SetInt("thePlayerHealth", 100);

		Application.LoadLevel("LevelChoice");
	
	}
}
