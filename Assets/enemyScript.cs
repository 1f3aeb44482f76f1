/*
 * Moves an enemy down, takes damage from tagged bullets, and explodes when its life reaches zero.
 */
using UnityEngine;
using System;

[Serializable]
public class enemyScript : MonoBehaviour
{
	public int enemySpeed;
	
	public int enemyLife;
	
	public Transform bigExplosion;
	
	public float amtToMove;
	
	public virtual void Update()
	{
		// The life check runs before movement. Destroy is deferred, so the enemy still moves once
		// more on its final frame.
		if (enemyLife <= 0)
		{
			Transform explosionInstance = (Transform)UnityEngine.Object.Instantiate(bigExplosion, transform.position, transform.rotation);
			UnityEngine.Object.DestroyObject(gameObject);
		}
		amtToMove = enemySpeed * Time.deltaTime;
		transform.Translate(Vector3.down * amtToMove);
		// Falling off the bottom removes the enemy without an explosion.
		if (transform.position.y <= -7)
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		// bullets, bullets2 and bullets3 cost 1, 2 and 3 life. Example: life 3 hit by bullets2
		// drops to 1, and a later bullets hit drops it to 0, so it explodes on the next Update.
		if (otherObject.gameObject.tag == "bullets")
		{
			enemyLife -= 1;
		}
		if (otherObject.gameObject.tag == "bullets2")
		{
			enemyLife -= 2;
		}
		if (otherObject.gameObject.tag == "bullets3")
		{
			enemyLife -= 3;
		}
	}
}
