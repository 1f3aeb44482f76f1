/*
 * Runs a boss that loops a scripted firing pattern of three projectile prefabs and loses health to
 * tagged bullets. Main starts RapidFire, which chains itself. OnTriggerEnter lowers enemyLife3,
 * and Update checks it every frame. At zero or below, Update banks the level score into the saved
 * main score, sets progress to 11, restores saved health and loads LevelChoice.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class E1Boss : MonoBehaviour
{
	public int enemySpeed;

	public Rigidbody enemyBullet;

	public Rigidbody enemyBullet2;

	public Rigidbody enemyBullet3;

	/// <summary>
	/// Hits can take this below zero, and Update treats any value at or under zero as a kill.
	/// </summary>
	public int enemyLife3;

	public Transform bigExplosion;

	public Rigidbody tempBullet;

	private int theLevelScore;

	private int theMainScore;

	private int completedLevelNumber;

	public virtual void Update()
	{
		theLevelScore = PlayerPrefs.GetInt("playerLevelScore");
		if (enemyLife3 <= 0)
		{
			Transform explosion = (Transform)UnityEngine.Object.Instantiate(bigExplosion, transform.position, transform.rotation);
			// Destroy is deferred to the end of the frame, so the score and scene steps below
			// still run.
			UnityEngine.Object.DestroyObject(gameObject);
			// The banked points come from the live ScoreControl on the object named Score, not
			// from the prefs value read at the top of Update. For example, 150 level points with
			// 1000 saved gives 1150.
			theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
			theMainScore = PlayerPrefs.GetInt("playerMainScore");
			// Checked addition throws on overflow, and that would skip the progress, health and
			// scene-load steps below.
			PlayerPrefs.SetInt("playerMainScore", checked(theLevelScore + theMainScore));
			PlayerPrefs.SetInt("levelCompleted", 11);
			// This is zeroed only after it has been added, so the points are banked once.
			GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
			PlayerPrefs.SetInt("thePlayerHealth", 100);
			Application.LoadLevel("LevelChoice");
		}
	}

	public virtual IEnumerator RapidFire()
	{
		// One cycle has five bursts, each after a 4-second pause: 4 enemyBullet, 11 enemyBullet2
		// and 3 enemyBullet3 shots in all, about 22.3 seconds of waiting.
		yield return new WaitForSeconds(4f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(4f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(4f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(4f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(4f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		// Restarting itself by name repeats the cycle forever; this run then ends, so no chain
		// of waiting coroutines builds up.
		StartCoroutine("RapidFire");
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		// These are separate checks, so the tag alone sets the damage of 1, 2 or 3, and other tags
		// do nothing.
		if (otherObject.gameObject.tag == "bullets")
		{
			enemyLife3 = checked(enemyLife3 - 1);
		}
		if (otherObject.gameObject.tag == "bullets2")
		{
			enemyLife3 = checked(enemyLife3 - 2);
		}
		if (otherObject.gameObject.tag == "bullets3")
		{
			enemyLife3 = checked(enemyLife3 - 3);
		}
	}

	public virtual IEnumerator Main()
	{
		// This waits only on the first RapidFire run, which ends once it has started the next
		// cycle.
		yield return StartCoroutine("RapidFire");
	}
}
