/*
 * Shows theText while resetGameQuestion is 1 and clears it while the flag is 0. On click it wipes
 * all saved preferences.
 */
using UnityEngine;
using System;

[Serializable]
public class Yes : MonoBehaviour
{
	public string theText;
	
	public virtual void Update()
	{
		// Values other than 0 or 1 leave the text as it was.
		if (PlayerPrefs.GetInt("resetGameQuestion") == 1)
		{
			GetComponent<TextMesh>().text = theText;
		}
		else if (PlayerPrefs.GetInt("resetGameQuestion") == 0)
		{
			GetComponent<TextMesh>().text = string.Empty;
		}
	}
	
	public virtual void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("resetGameQuestion") == 1)
		{
			// DeleteAll runs only while the question is showing. theSettings is then written as 0,
			// which closes the settings objects through SettingsKill.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("theSettings", 0);
		}
	}
}
