/*
 * Runs a boss that loops a scripted firing pattern of three projectile prefabs and takes damage
 * from tagged bullets. Main launches RapidFire, which restarts itself after each cycle.
 * OnTriggerEnter subtracts from enemyLife3 per hit, and Update polls that value every frame. Once
 * it is zero or less, Update spawns an explosion and destroys the boss. It then adds the live
 * level score to the saved main score, writes 21 as the completed-level value, resets saved health
 * to 100 and loads the LevelChoice scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class E2Boss : MonoBehaviour
{
	public int enemySpeed;

	public Rigidbody enemyBullet;

	public Rigidbody enemyBullet2;

	public Rigidbody enemyBullet3;

	/// <summary>
	/// Holds only the most recently spawned projectile, since each shot overwrites it.
	/// </summary>
	public Rigidbody tempBullet;

	/// <summary>
	/// Hit damage can push this below zero, and the check in Update treats that the same as zero.
	/// </summary>
	public int enemyLife3;

	public Transform bigExplosion;

	private int theLevelScore;

	private int theMainScore;

	private int completedLevelNumber;

	public virtual void Update()
	{
		theLevelScore = PlayerPrefs.GetInt("playerLevelScore");
		// This check runs every frame, so a kill is acted on in the first Update after the hit
		// that took health to zero or below.
		if (enemyLife3 <= 0)
		{
			Transform explosion = (Transform)UnityEngine.Object.Instantiate(bigExplosion, transform.position, transform.rotation);
			// Destroy takes effect at the end of the frame, which lets the bookkeeping below
			// finish first.
			UnityEngine.Object.DestroyObject(gameObject);
			// The points banked are read from the ScoreControl on the object named Score,
			// replacing the prefs value read above. For example, 240 level points with 500 saved
			// stores 740.
			theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
			theMainScore = PlayerPrefs.GetInt("playerMainScore");
			// Checked addition throws if the sum passes int.MaxValue, which would leave progress,
			// health and the scene change undone.
			PlayerPrefs.SetInt("playerMainScore", checked(theLevelScore + theMainScore));
			// Overwrites progress with this fixed value, whatever was saved before.
			PlayerPrefs.SetInt("levelCompleted", 21);
			// Cleared only after it has been added, so the same points are not banked twice.
			GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
			PlayerPrefs.SetInt("thePlayerHealth", 100);
			// Health is restored to 100 before this load, so the next scene reads the refilled
			// value.
			Application.LoadLevel("LevelChoice");
		}
	}

	public virtual IEnumerator RapidFire()
	{
		// One cycle is five bursts, each after a 2-second pause: 6 enemyBullet at 0.35 s spacing,
		// 6 enemyBullet at 0.1 s, 10 enemyBullet2 at 0.05 s, 3 enemyBullet3 at 0.5 s, then 7
		// enemyBullet2 at 0.05 s. That makes 32 shots over 14 seconds of waiting.
		yield return new WaitForSeconds(2f);
		// Each shot reads the boss's position and rotation at the moment it spawns, so any
		// movement or turning between waits shifts where later shots start.
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.35f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(2f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet, transform.position, transform.rotation);
		yield return new WaitForSeconds(2f);
		// At 0.05 s spacing the waits can be shorter than a frame, so at low frame rates these
		// shots may spawn on consecutive frames instead.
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
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.05f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(2f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		tempBullet = (Rigidbody)UnityEngine.Object.Instantiate(enemyBullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(2f);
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
		// Chaining to a fresh copy by name loops forever; this cycle ends without waiting on the
		// next.
		StartCoroutine("RapidFire");
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		// These are separate checks, so each hit costs 1, 2 or 3 according to its tag, and other
		// tags leave health unchanged.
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
		// Waits only for the first RapidFire cycle, which finishes after starting its successor,
		// so Main ends after one cycle while firing continues.
		yield return StartCoroutine("RapidFire");
	}
}
