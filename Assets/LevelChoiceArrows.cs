/*
 * Slides the Background and FrontLayer layers right and stores that as mainAnimationState 2, the
 * value LevelChoiceArrows2 checks before sliding back.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelChoiceArrows : MonoBehaviour
{
	 
	public virtual void Start() {
		PlayerPrefs.SetInt("mainAnimationState", 1);
		
			// After the state is reset to 1, a save with 24 or more completed levels opens already
			// slid right.
			if (PlayerPrefs.GetInt("levelCompleted") >= 24)
			{
			    GameObject background = GameObject.Find("Background");
				background.animation.Play("BackgorundAnimateRight");
				GameObject frontLayer = GameObject.Find("FrontLayer");
				frontLayer.animation.Play("FrontLayerAnimateRight");				
				PlayerPrefs.SetInt("mainAnimationState", 2);
			}
	}

	public virtual void OnMouseDown() {
		// Acts only in state 1, so a second tap does not replay the slide.
		if (PlayerPrefs.GetInt("mainAnimationState") == 1)
		{
			GameObject background = GameObject.Find("Background");
			background.animation.Play("BackgorundAnimateRight");
			GameObject frontLayer = GameObject.Find("FrontLayer");
			frontLayer.animation.Play("FrontLayerAnimateRight");
			PlayerPrefs.SetInt("mainAnimationState", 2);
		}
	}

		public virtual void Main() {
		}
}
