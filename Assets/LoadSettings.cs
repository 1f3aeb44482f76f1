/*
 * Each click spawns another settings prefab at the origin and sets the theSettings flag in
 * PlayerPrefs to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadSettings : MonoBehaviour {
	public Transform settingsPrefab;
	public Transform tempSettings;
	
	public void OnMouseDown () {
		tempSettings = (Transform)Instantiate(settingsPrefab, new Vector3(0,0,0), Quaternion.identity);
		PlayerPrefs.SetInt("theSettings", 1);
	}
}
