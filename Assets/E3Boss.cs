/*
 * Runs a boss enemy that fires a repeating three-phase bullet pattern, loses health when tagged
 * objects enter its trigger, and on death adds the level score to the stored main score and loads
 * the level-choice scene. Main starts RapidFire, whose schedule spawns bullet prefabs at the
 * boss's own position and rotation. OnTriggerEnter lowers enemyLife3 and Update checks it every
 * frame, so health is the state shared between them. The death branch reads and writes PlayerPrefs
 * keys and the ScoreControl component found on the object named "Score".
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class E3Boss : MonoBehaviour
{
	public int enemySpeed;
	public Rigidbody enemyBullet;
	public Rigidbody enemyBullet2;
	public Rigidbody enemyBullet3;
	/// <summary>
	/// Holds only the most recently spawned bullet; every shot overwrites it.
	/// </summary>
	public Rigidbody tempBullet;
	/// <summary>
	/// Health of the boss; Update treats any value at or below zero as dead, so a 3-point hit at 2
	/// health still kills.
	/// </summary>
	public int enemyLife3;
	public Transform bigExplosion;
	private int theLevelScore;
	private int theMainScore;
	private int completedLevelNumber;

	public virtual void Update() {
	theLevelScore = PlayerPrefs.GetInt("playerLevelScore");
	if (enemyLife3 <= 0)
	{
		// The explosion is spawned at the boss's current pose before the boss is removed, so it
		// appears where the boss died.
		Transform theExplosion = (Transform)(Instantiate(bigExplosion, transform.position, transform.rotation));
		// Unity defers destruction to the end of the frame, so the score and scene steps below
		// still run in this call.
		DestroyObject(gameObject);
		// The level score comes from the live ScoreControl rather than PlayerPrefs; with 500 there
		// and a stored main score of 1200, the main score becomes 1700.
		theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
		theMainScore = PlayerPrefs.GetInt("playerMainScore");
		PlayerPrefs.SetInt("playerMainScore", (theLevelScore + theMainScore));
		PlayerPrefs.SetInt("levelCompleted", 28);		
		// Zeroing the live level score keeps it from being added a second time.
		GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
		// Health is stored as 100 so the next level starts the player at that value.
		PlayerPrefs.SetInt("thePlayerHealth", 100);
		Application.LoadLevel("LevelChoice");
	}
}

public virtual IEnumerator RapidFire() {
	// One cycle lasts 16.45 seconds: a 3 s pause, 12 enemyBullet shots 0.25 s apart, 3 s, 6
	// enemyBullet3 shots 0.4 s apart, 3 s, then enemyBullet2 bursts of 7, 6 and 4 shots 0.05 s
	// apart with 1 s between bursts.
	yield return new WaitForSeconds(3);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(.25f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet, transform.position, transform.rotation));
	yield return new WaitForSeconds(3);	
	// Second phase uses the enemyBullet3 prefab at a slower 0.4 s spacing.
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(.4f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(.4f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(.4f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(.4f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(.4f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet3, transform.position, transform.rotation));
	yield return new WaitForSeconds(3);
	// Third phase fires tight enemyBullet2 bursts; changing a wait here shifts every later shot in
	// the cycle.
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(1);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(1);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	yield return new WaitForSeconds(.05f);
	tempBullet = (Rigidbody)(Instantiate(enemyBullet2, transform.position, transform.rotation));
	// The routine restarts itself by name and ends, so the pattern repeats until the boss is
	// destroyed. Renaming the method breaks this string lookup.
	StartCoroutine("RapidFire");
}

/// <summary>
/// Damage depends on the tag of the entering object: "bullets" costs 1, "bullets2" costs 2 and
/// "bullets3" costs 3, so a boss at 10 hit by "bullets3" drops to 7. Other tags do nothing.
/// </summary>
public virtual void OnTriggerEnter(Collider otherObject) {
	if (otherObject.gameObject.tag == "bullets")
	{
		enemyLife3 = enemyLife3 - 1;
	}
	if (otherObject.gameObject.tag == "bullets2")
	{
		enemyLife3 = enemyLife3 - 2;
	}
	if (otherObject.gameObject.tag == "bullets3")
	{
		enemyLife3 = enemyLife3 - 3;
	}
}

public virtual IEnumerator Main() {
	// Waits on the first RapidFire run; that run starts a new one and then ends, so this wait
	// finishes after one cycle while firing goes on.
	yield return StartCoroutine("RapidFire");
}
}
