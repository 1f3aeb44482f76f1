/*
 * On click, spawns loadScreen at the configured position, then starts loading the named scene.
 */
using UnityEngine;
using System;

[Serializable]
public class StandardButtons : MonoBehaviour
{
	public Transform loadScreen;
	
	public string scene;
	
	public float xposition;
	
	public float yposition;
	
	public float zposition;
	
	public object tempLoad;
	
	public virtual void OnMouseDown()
	{
		// The spawn comes before LoadLevel so the load screen exists when the scene change begins.
		tempLoad = UnityEngine.Object.Instantiate(loadScreen, new Vector3(xposition, yposition, zposition), Quaternion.identity);
		Application.LoadLevel(scene);
	}
}
