/*
 * Holds inspector-set data for a fifteen-button level grid: one GUIStyle array per button, integer
 * style, lock and completion values, and level state strings. Its Start body is empty.
 */
using UnityEngine;

public class planetLevel1 : MonoBehaviour
{
	public GUIStyle[] buttons1;
	public GUIStyle[] buttons2;
	public GUIStyle[] buttons3;
	public GUIStyle[] buttons4;
	public GUIStyle[] buttons5;
	public GUIStyle[] buttons6;
	public GUIStyle[] buttons7;
	public GUIStyle[] buttons8;
	public GUIStyle[] buttons9;
	public GUIStyle[] buttons10;
	public GUIStyle[] buttons11;
	public GUIStyle[] buttons12;
	public GUIStyle[] buttons13;
	public GUIStyle[] buttons14;
	public GUIStyle[] buttons15;
	
	public int buttonStyle;
	public int buttonLock;
	public int buttonComp;

	public string[] w1LevelState;
	
	void Start ()
	{
	}
}
