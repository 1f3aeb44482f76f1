/*
 * Clicking this object erases every saved PlayerPrefs value, including scores and level flags.
 */
using UnityEngine;

[System.Serializable]
public class ClearProgress : MonoBehaviour
{
	virtual public void OnMouseDown()
	{
		PlayerPrefs.DeleteAll();
	}
	
	virtual public void Main() {}
}
