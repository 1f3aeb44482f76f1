/*
 * On a tap, and only while mainAnimationState is 2, slides both layers back left and sets the
 * state to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelChoiceArrows2 : MonoBehaviour
{
	public GameObject animateback;
	public GameObject animateFront;

	public virtual void OnMouseDown() {
		if (PlayerPrefs.GetInt("mainAnimationState") == 2)
		{
			animateback = GameObject.Find("Background");
			animateback.animation.Play("BackgorundAnimateLeft");
			animateFront = GameObject.Find("FrontLayer");
			animateFront.animation.Play("FrontLayerAnimateLeft");
			PlayerPrefs.SetInt("mainAnimationState", 1);
		}
	}

	public virtual void Main() {
	}
}
