/*
 * On click, spawns the load screen at the set coordinates, then loads the scene named by
 * LevelToGoTo.
 */
using UnityEngine;

[System.Serializable]
public class Buttons : MonoBehaviour
{
	public Transform loadScreen;
	public string LevelToGoTo;
	public float xposition;
	public float yposition;
	public float zposition;
	public Transform tempLoad;
	
	virtual public void OnMouseDown()
	{
		tempLoad = (Transform)Instantiate (loadScreen, new Vector3(xposition, yposition, zposition), Quaternion.identity);
		Application.LoadLevel(LevelToGoTo);
	}
	
	virtual public void Main() {}
}
