/*
 * Moves an enemy spread bullet by bulletSpeed on local y and spreadSpeed on local x each second.
 */
using UnityEngine;
using System;

[Serializable]
public class enemyBulletSpreadScript : MonoBehaviour
{
	public static int enemyLife;
	
	public int spreadSpeed;
	
	public int bulletSpeed;
	
	public int bulletStrength;
	
	public float amtToMove;
	
	public float amtToSpread;
	
	public virtual void Update()
	{
		amtToMove = bulletSpeed * Time.deltaTime;
		amtToSpread = spreadSpeed * Time.deltaTime;
		// Both axes use the same Translate so the path is a straight diagonal line.
		transform.Translate(new Vector3(amtToSpread, amtToMove, 0));
		// Only the lower bound is checked, so the bullet is destroyed only once it reaches y -7.
		if (transform.position.y <= -7)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
