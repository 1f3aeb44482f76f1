using UnityEngine;
using System.Collections;

[System.Serializable]
public class BigBoss : MonoBehaviour
{
	public int enemySpeed;
	public Rigidbody enemyBullet;
	public Rigidbody enemyBullet2;
	public Rigidbody enemyBullet3;
	public Rigidbody enemyBullet4;
	public int enemyLife3;
	public Transform bigExplosion;
	/// <summary>
	/// Holds only the most recently spawned bullet.
	/// </summary>
	public Rigidbody tempBullet;
	private int theLevelScore;
	private int theMainScore;
	private int completedLevelNumber;
	
	virtual public void Update()
	{
		// Overwritten from ScoreControl when the boss dies.
		theLevelScore = PlayerPrefs.GetInt("playerLevelScore");
		
		// Hits subtract up to 3, so life can drop below zero; <= still catches it.
		if(enemyLife3 <= 0)
		{	
			Transform newExplosion;
			newExplosion = (Transform)Instantiate(bigExplosion, transform.position, transform.rotation);
			// Destroy takes effect at the end of the frame, so the scoring below still runs.
			Destroy(gameObject);
			
			// The live level score comes from the ScoreControl on the object named "Score".
			theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
    		theMainScore = PlayerPrefs.GetInt("playerMainScore");
    		// Adds the level score to the running total, e.g. 300 + 1200 stores 1500.
    		PlayerPrefs.SetInt("playerMainScore", theLevelScore + theMainScore);
    		
    		PlayerPrefs.SetInt("levelCompleted", 50);
    		
    		// Zeroed after banking so the same score isn't added twice.
    		GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
    		PlayerPrefs.SetInt("thePlayerHealth", 100);
    		
    		Application.LoadLevel("EndStory");
		}
		
	}
	
	/// <summary>
	/// One cycle fires 18 bullets over 12.3 s, counting the opening 2 s wait, which also separates
	/// cycles. Each cycle starts the next one by name and ends, so firing repeats while the boss
	/// exists.
	/// </summary>
	virtual public IEnumerator RapidFire()
	{
		// giving the player time to enter the level...
		yield return new WaitForSeconds(2);
		
		// firing the regular bullet in two pairs with a slight delay between bullets
		tempBullet = (Rigidbody)Instantiate(enemyBullet, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.35f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(2);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.35f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(2);
		
		// firing the two-shoot basic boss rapid-fire four times
		tempBullet = (Rigidbody)Instantiate(enemyBullet4, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.1f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet4, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.1f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet4, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.1f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet4, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(2);
		
		// firing three medium sized bullets
		tempBullet = (Rigidbody)Instantiate(enemyBullet3, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.5f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet3, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.5f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet3, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(2);
		
		// firing seven small bullets
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		yield return new WaitForSeconds(.05f);
		
		tempBullet = (Rigidbody)Instantiate(enemyBullet2, transform.position, transform.rotation);
		
		// now that the boss has finished one volly of bullets, it restarts the firing process
		StartCoroutine("RapidFire");
	}
	
	/// <summary>
	/// Damage by tag: "bullets" 1, "bullets2" 2, "bullets3" 3; other tags do nothing.
	/// </summary>
	virtual public void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.gameObject.tag == "bullets")
		{
			enemyLife3 --;
		}
		
		if(otherObject.gameObject.tag == "bullets2")
		{
			enemyLife3 -= 2;
		}
		
		if(otherObject.gameObject.tag == "bullets3")
		{
			enemyLife3 -= 3;
		}
	}
	
	/// <summary>
	/// Completes after the first volley; RapidFire keeps restarting itself.
	/// </summary>
	virtual public IEnumerator Main()
	{
		yield return StartCoroutine("RapidFire");
	}
}
