/*
 * Clears the saved buttonsOnOff flag to 0 when the scene starts.
 */
using UnityEngine;

[System.Serializable]
public class TurnButtonsOnOffOff : MonoBehaviour
{
	virtual public void Start()
	{
		PlayerPrefs.SetInt("buttonsOnOff", 0);
	}
	
	virtual public void Main() {}
}
