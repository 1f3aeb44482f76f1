/*
 * Chases whatever is tagged Player, wraps back to the top after falling below y -7, and explodes
 * when enemyLife2 drops to zero or below.
 */
using UnityEngine;
using System;

[Serializable]
public class enemyScriptFollow : MonoBehaviour
{
	public static int playerScore;
	
	public Transform target;
	
	public float speed;
	
	public GameObject targets;
	
	public int enemyLife2;
	
	public Transform bigExplosion;
	
	public enemyScriptFollow()
	{
		speed = 5;
	}
	
	public virtual void Update()
	{
		// This is looked up every frame; with nothing tagged Player the enemy keeps its heading.
		targets = GameObject.FindGameObjectWithTag("Player");
		if (targets) transform.LookAt(targets.transform);
		// After LookAt, local forward points at the player, so this step moves the enemy straight
		// toward it at speed units per second.
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		Vector3 raisedPosition;
		Vector3 shiftedPosition;
		// The wrap puts the enemy at y 30 at a random whole-number x from -6 to 5, since the int
		// overload of Random.Range excludes 6.
		if (transform.position.y <= -7)
		{
			raisedPosition = transform.position;
			raisedPosition.y = 30;
			transform.position = raisedPosition;
			shiftedPosition = transform.position;
			shiftedPosition.x = UnityEngine.Random.Range(-6, 6);
			transform.position = shiftedPosition;
		}
		// Here life is checked after movement and wrapping, so the explosion spawns at the enemy's
		// updated position.
		if (enemyLife2 <= 0)
		{
			Transform explosionInstance = (Transform)UnityEngine.Object.Instantiate(bigExplosion, transform.position, transform.rotation);
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		// Bullet tags subtract 1, 2 or 3 from enemyLife2. Because a hit never raises it, one hit
		// from bullets3 destroys an enemy with 3 life or less.
		if (otherObject.gameObject.tag == "bullets")
		{
			enemyLife2 -= 1;
		}
		if (otherObject.gameObject.tag == "bullets2")
		{
			enemyLife2 -= 2;
		}
		if (otherObject.gameObject.tag == "bullets3")
		{
			enemyLife2 -= 3;
		}
	}
}
