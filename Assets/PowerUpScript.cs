/*
 * Moves the power-up down in its local frame at powerUpSpeed units per second and destroys it once
 * it falls to world y -7.
 */
using UnityEngine;
using System;

[Serializable]
public class PowerUpScript : MonoBehaviour
{
	public float powerUpSpeed;
	
	public float amtToMove;
	
	public virtual void Update()
	{
		amtToMove = powerUpSpeed * Time.deltaTime;
		transform.Translate(Vector3.down * amtToMove);
		if (transform.position.y <= -7)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
