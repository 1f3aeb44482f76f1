/*
 * Copies theLevelScore into this object's TextMesh each frame. Bullet scripts write the new score
 * into theLevelScore.
 */
using UnityEngine;
using System;

[Serializable]
public class ScoreControl : MonoBehaviour
{
	public int theLevelScore;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Prepending an empty string turns the int into its decimal text.
		GetComponent<TextMesh>().text = string.Empty + theLevelScore;
	}
}
