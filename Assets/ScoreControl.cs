using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class ScoreControl : MonoBehaviour
{
	public int theLevelScore;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// The score is redrawn every frame, and bullet scripts write theLevelScore directly.
		GetComponent<TextMesh>().text = RuntimeServices.op_Addition(string.Empty, theLevelScore);
	}
}
