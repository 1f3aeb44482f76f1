/*
 * On start, sets mainAnimationState to 2, the slid-right state the level-choice arrows check.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelChoiceState : MonoBehaviour
{

	public virtual void Start() {
		changeState();
	}

	public virtual void changeState() {
		PlayerPrefs.SetInt("mainAnimationState", 2);				
	}


		public virtual void Main() {
		}
}
