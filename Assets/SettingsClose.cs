/*
 * On click, clears both the settings flag and the reset-question flag.
 */
using UnityEngine;
using System;

[Serializable]
public class SettingsClose : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Setting theSettings to 0 makes SettingsKill destroy its objects on their next Update.
		PlayerPrefs.SetInt("theSettings", 0);
		PlayerPrefs.SetInt("resetGameQuestion", 0);
	}
}
