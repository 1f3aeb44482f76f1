/*
 * On a tap, finds the object named playerShip and calls Gun1 on its playerScript component.
 */
using System;
using UnityEngine;

[Serializable]
public class GunButton1 : MonoBehaviour
{
	public Rigidbody bullet1;

	public virtual void OnMouseDown() {
		GameObject thePlayer = GameObject.Find("playerShip");
		playerScript theScript = thePlayer.GetComponent<playerScript>();
		theScript.Gun1();
	}

	public virtual void Main() {
	}
}
