/*
 * Moves an enemy straight down each frame and removes it below y -7. Trigger hits from tagged
 * projectiles take 1, 2 or 3 life, and at zero or less it spawns an explosion and destroys itself,
 * while a self-restarting coroutine fires paired bullets.
 */
using UnityEngine;
using System.Collections;

public class enemyScriptShoot : MonoBehaviour
{
	public int enemySpeed;
	public Rigidbody enemyBullet;
	public int enemyLife3;
	public Transform bigExplosion;
	public float amtToMove;
	public Rigidbody tempBullet;
	
	void Update ()
	{
		amtToMove = enemySpeed * Time.deltaTime;
		transform.Translate(Vector3.down * amtToMove);
		if(transform.position.y <= -7)
		{
			Destroy(gameObject);
		}
		
		if(enemyLife3 <= 0)
		{
			Transform tempBigExplode = Instantiate(bigExplosion, transform.position, transform.rotation) as Transform;
			Destroy(gameObject);
		}
	}
	
	IEnumerator RapidFire()
	{
		// Integer Random.Range excludes its upper bound, so the pause is 2 to 5 whole seconds.
		yield return new WaitForSeconds(Random.Range(2, 6));
		tempBullet = Instantiate(enemyBullet, transform.position, transform.rotation) as Rigidbody;
		yield return new WaitForSeconds(0.35f);
		tempBullet = Instantiate(enemyBullet, transform.position, transform.rotation) as Rigidbody;
		// A fresh instance repeats the volley cycle until the object is destroyed.
		StartCoroutine("RapidFire");
	}
	
	void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.gameObject.tag == "bullets")
		{
			enemyLife3--;
		}
		if(otherObject.gameObject.tag == "bullets2")
		{
			enemyLife3-= 2;
		}
		if(otherObject.gameObject.tag == "bullets3")
		{
			enemyLife3-= 3;
		}
	}
	
	IEnumerator Main()
	{
		yield return StartCoroutine("RapidFire");
	}
}
