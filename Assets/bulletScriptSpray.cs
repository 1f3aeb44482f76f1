/*
 * Handles spray bullets the same way as bulletScript, but they are removed at y 45 instead of 60.
 */
using UnityEngine;
using System;

[Serializable]
public class bulletScriptSpray : MonoBehaviour
{
	public int bulletSpeed;
	
	public int spreadSpeed;
	
	public Transform explosion;
	
	public int bulletStrength;
	
	public float amtToMove;
	
	public float amtToSpread;
	
	private int scoreToAdd;
	
	public int theLevelScore;
	
	private ScoreControl ScoreObject;
	
	public virtual void Start()
	{
		ScoreObject = GameObject.Find("Score").GetComponent<ScoreControl>();
	}
	
	public virtual void Update()
	{
		amtToMove = bulletSpeed * Time.deltaTime;
		amtToSpread = spreadSpeed * Time.deltaTime;
		transform.Translate(new Vector3(amtToSpread, amtToMove, 0));
		// The lower ceiling gives spray shots a shorter reach than standard bullets.
		if (transform.position.y >= 45)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		Transform explosionInstance;
		if (otherObject.gameObject.tag == "enemy")
		{
			// Here the score is read inside each branch, so a collider with an unmatched tag
			// leaves theLevelScore untouched.
			theLevelScore = ScoreObject.theLevelScore;
			// enemy adds 20, enemy2 40, and enemy3 and enemy4 60 each, written back to
			// ScoreControl for display.
			theLevelScore += 20;
			ScoreObject.theLevelScore = theLevelScore;
			explosionInstance = (Transform)UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
			// The explosion spawns at the bullet's position before the bullet is destroyed.
			UnityEngine.Object.Destroy(gameObject);
		}
		if (otherObject.gameObject.tag == "enemy2")
		{
			theLevelScore = ScoreObject.theLevelScore;
			theLevelScore += 40;
			ScoreObject.theLevelScore = theLevelScore;
			explosionInstance = (Transform)UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (otherObject.gameObject.tag == "enemy3")
		{
			theLevelScore = ScoreObject.theLevelScore;
			theLevelScore += 60;
			ScoreObject.theLevelScore = theLevelScore;
			explosionInstance = (Transform)UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (otherObject.gameObject.tag == "enemy4")
		{
			theLevelScore = ScoreObject.theLevelScore;
			theLevelScore += 60;
			ScoreObject.theLevelScore = theLevelScore;
			explosionInstance = (Transform)UnityEngine.Object.Instantiate(explosion, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
