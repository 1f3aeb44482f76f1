/*
 * Spawns one rotatingLines clone at a fixed world position when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadRotatingAnimation : MonoBehaviour {
	
	public Transform rotatingLines;
	public Transform tempObject;
	
	public void Start () {
		tempObject = (Transform)Instantiate(rotatingLines, new Vector3(1.587f,3.0811f,-1.6316f), Quaternion.identity);
	}
}
