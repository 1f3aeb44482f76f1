/*
 * On a tap, asks for LevelToGoTo to load and resets the saved level score to 0 and health to 100.
 */
using System;
using UnityEngine;

[Serializable]
public class HomeButton : MonoBehaviour
{
	public string LevelToGoTo;

	public virtual void OnMouseDown() {
	Application.LoadLevel(LevelToGoTo);
	PlayerPrefs.SetInt("playerLevelScore", 0);
	PlayerPrefs.SetInt("thePlayerHealth", 100);
}

		public virtual void Main() {
		}
}
