/*
 * Hides the leaderboard button at start and moves it into view once the saved buttonsOnOff flag
 * equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ButtonControl : MonoBehaviour
{
	public GameObject bntSendScore;
	public GameObject btnLeaderBoard;
	public int theBoolen;
	
	virtual public void Start()
	{
		btnLeaderBoard.transform.position = new Vector3(100,100,100);
		print("buttons off");
	}
	
	virtual public void Update()
	{
		// Checked every frame, and nothing here hides the button again after the flag is 1.
		if(PlayerPrefs.GetInt("buttonsOnOff") == 1)
		{
			btnLeaderBoard.transform.position = new Vector3(-2.133885f,-4.728385f,8.359159f);
			print("buttons on");
		}
	}
	
	virtual public void Main() {}
}
