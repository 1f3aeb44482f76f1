/*
 * Destroys its own object as soon as the theSettings preference reads 0.
 */
using UnityEngine;
using System;

[Serializable]
public class SettingsKill : MonoBehaviour
{
	public virtual void Update()
	{
		// GetInt returns 0 for a missing key, so this also fires after PlayerPrefs.DeleteAll.
		if (PlayerPrefs.GetInt("theSettings") == 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
