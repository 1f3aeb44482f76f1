/*
 * On a tap, looks up playerShip by name and calls Gun3 on its playerScript.
 */
using System;
using UnityEngine;

[Serializable]
public class GunButton3 : MonoBehaviour
{
	public Rigidbody bullet1;

	public virtual void OnMouseDown() {
		GameObject thePlayer = GameObject.Find("playerShip");
		playerScript theScript = thePlayer.GetComponent<playerScript>();
		theScript.Gun3();
	}

	public virtual void Main() {
	}
}
