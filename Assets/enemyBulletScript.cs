/*
 * Moves an enemy bullet down at enemySpeed units per second and destroys it once it leaves a band.
 */
using UnityEngine;
using System;

[Serializable]
public class enemyBulletScript : MonoBehaviour
{
	public float enemySpeed;
	
	public float amtToMove;
	
	public static int enemyLife;
	
	public virtual void Update()
	{
		amtToMove = enemySpeed * Time.deltaTime;
		transform.Translate(Vector3.down * amtToMove);
		// The band is y above -7 and z strictly between -1 and 1. Reaching any bound destroys the
		// bullet.
		if (transform.position.y <= -7)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
		if (transform.position.z <= -1)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
		if (transform.position.z >= 1)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
