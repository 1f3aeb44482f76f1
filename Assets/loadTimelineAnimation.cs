/*
 * Every frame plays the timeline clip for the next level; LoopBoss hides the renderer.
 */
using UnityEngine;

public class loadTimelineAnimation : MonoBehaviour
{
	
	void Update ()
	{
		var levelCompleted = PlayerPrefs.GetInt("levelCompleted");
		animation.Play("w1Timeline" + (levelCompleted + 1));
	}
	
	void LoopBoss ()
	{
		renderer.enabled = false;
	}
}
