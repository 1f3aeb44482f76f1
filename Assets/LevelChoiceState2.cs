/*
 * On start, sets mainAnimationState to 1, the state in which the right arrow may slide.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelChoiceState2 : MonoBehaviour
{

	public virtual void Start() {
		changeState2();
	}

	public virtual void changeState2() {
		PlayerPrefs.SetInt("mainAnimationState", 1);				
	}


		public virtual void Main() {
		}
}
