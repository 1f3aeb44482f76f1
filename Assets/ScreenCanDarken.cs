/*
 * Keeps the device screen from dimming or sleeping, reapplying the setting each frame.
 */
using UnityEngine;
using System;

[Serializable]
public class ScreenCanDarken : MonoBehaviour
{
	public virtual void Update()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
