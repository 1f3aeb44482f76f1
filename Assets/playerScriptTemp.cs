/*
 * Drives the player ship. Each frame, Update clamps its position to a box and sends the game back
 * to mainMenu on a score of 8000 or more or on zero health. Update also turns the three power-up
 * counters into button styles and bullet prefabs. OnTriggerEnter takes damage from enemies and
 * enemy bullets and raises the counters on power-ups. OnGUI draws the score, the health and three
 * gun buttons; a press picks that gun's current prefab and fire interval, which RapidFire reads on
 * each shot.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class playerScriptTemp : MonoBehaviour
{
	public int playerSpeed;
	public int playerHealth;
	/// <summary>
	/// Static, so it is shared by every instance; this class only reads it.
	/// </summary>
	public static int playerScore;
	/// <summary>
	/// Seconds between shots; the three gun buttons set it to 0.35, 0.2 or 0.15.
	/// </summary>
	public float bulletTime;
	public Rigidbody[] bullet;
	public Rigidbody[] bullet2;
	public Rigidbody[] bullet3;
	public Rigidbody[] theBullets;
	/// <summary>
	/// Current prefab for each of the three guns, refreshed by Update from the counters; a button
	/// press copies one of them into bulletType.
	/// </summary>
	private Rigidbody bulletPower1;
	private Rigidbody bulletPower2;
	private Rigidbody bulletPower3;
	public Transform explosion;
	public Rigidbody bulletType;
	public GUIStyle button1;
	public GUIStyle button2;
	public GUIStyle button3;
	/// <summary>
	/// Indices 0 to 5 belong to gun 1, 6 to 11 to gun 2 and 13 to 17 to gun 3, so the array needs
	/// at least 18 entries once gun 3's counter reaches 5.
	/// </summary>
	public GUIStyle[] buttonStyle;
	/// <summary>
	/// Number of each power-up picked up; Update reacts to values up to 5, and past that the last
	/// style and prefab it set stay in place.
	/// </summary>
	private int buttonCount1;
	private int buttonCount2;
	private int buttonCount3;
	public GUIStyle playerHeadingScore;
	public GUIStyle playerHeadingHealth;

	public virtual void Start()
	{
		// Start needs bullet to hold at least one entry. Gun 1 is the one chosen at start; the
		// button blocks in Update keep the chosen gun's bulletType at its current level.
		bulletType = bullet[0];
		bulletTime = 0.35f;
	}

	public virtual void Update()
	{
		// Clamps y to between -5 and -0.1 and x to between -6 and 6; for example an x of 7.2 is
		// set back to 6 while y is left as it is.
		if (!(transform.position.y > -5))
		{
			Vector3 lowPosition = transform.position;
			lowPosition.y = -5;
			transform.position = lowPosition;
		}
		if (!(transform.position.y < -0.1f))
		{
			Vector3 highPosition = transform.position;
			highPosition.y = -0.1f;
			transform.position = highPosition;
		}
		if (!(transform.position.x < 6))
		{
			Vector3 rightPosition = transform.position;
			rightPosition.x = 6;
			transform.position = rightPosition;
		}
		if (!(transform.position.x > -6))
		{
			Vector3 leftPosition = transform.position;
			leftPosition.x = -6;
			transform.position = leftPosition;
		}
		// Both end checks run every frame, so a health that OnTriggerEnter drops below zero is
		// caught on the next Update.
		if (playerScore >= 8000)
		{
			Application.LoadLevel("mainMenu");
		}
		if (playerHealth <= 0)
		{
			Application.LoadLevel("mainMenu");
		}
		if (buttonCount1 == 0)
		{
			button1 = buttonStyle[0];
			// Only while gun 1 is the one chosen does bulletType follow its level.
			if (bulletType == bulletPower1) bulletType = bullet[0];
			bulletPower1 = bullet[0];
		}
		if (buttonCount1 == 1)
		{
			button1 = buttonStyle[1];
			if (bulletType == bulletPower1) bulletType = bullet[1];
			bulletPower1 = bullet[1];
		}
		if (buttonCount1 == 2)
		{
			button1 = buttonStyle[2];
			if (bulletType == bulletPower1) bulletType = bullet[3];
			bulletPower1 = bullet[3];
		}
		if (buttonCount1 == 3)
		{
			button1 = buttonStyle[3];
		}
		if (buttonCount1 == 4)
		{
			button1 = buttonStyle[4];
		}
		if (buttonCount1 == 5)
		{
			button1 = buttonStyle[5];
		}
		if (buttonCount2 == 0)
		{
			button2 = buttonStyle[6];
			if (bulletType == bulletPower2) bulletType = bullet2[0];
			bulletPower2 = bullet2[0];
		}
		if (buttonCount2 == 1)
		{
			button2 = buttonStyle[7];
			bulletPower2 = bullet2[1];
		}
		if (buttonCount2 == 2)
		{
			button2 = buttonStyle[8];
		}
		if (buttonCount2 == 3)
		{
			button2 = buttonStyle[9];
		}
		if (buttonCount2 == 4)
		{
			button2 = buttonStyle[10];
		}
		if (buttonCount2 == 5)
		{
			button2 = buttonStyle[11];
		}
		if (buttonCount3 == 0)
		{
			if (bulletType == bulletPower3) bulletType = bullet3[0];
			bulletPower3 = bullet3[0];
		}
		if (buttonCount3 == 1)
		{
			button3 = buttonStyle[13];
		}
		if (buttonCount3 == 2)
		{
			button3 = buttonStyle[14];
		}
		if (buttonCount3 == 3)
		{
			button3 = buttonStyle[15];
		}
		if (buttonCount3 == 4)
		{
			button3 = buttonStyle[16];
		}
		if (buttonCount3 == 5)
		{
			button3 = buttonStyle[17];
		}
	}

	/// <summary>
	/// Fires one bullet after each bulletTime wait, then restarts itself and ends, so it fires
	/// indefinitely. bulletTime is read at each wait, so a button press changes the
	/// rate from the next shot on.
	/// </summary>
	public virtual IEnumerator RapidFire()
	{
		Rigidbody tempBullet;
		yield return new WaitForSeconds(bulletTime);
		// Each bullet is spawned at the player's position and rotation, and bulletType is read at
		// spawn time, so a gun change applies to the next bullet.
		tempBullet = (Rigidbody)Instantiate(bulletType, transform.position, transform.rotation);
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bulletType, transform.position, transform.rotation);
		StartCoroutine("RapidFire");
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(20, 18, 200, 50), "Score: " + playerScore, playerHeadingScore);
		GUI.Label(new Rect(140, 767, 200, 50), string.Empty + playerHealth, playerHeadingHealth);
		// The else chain handles at most one button per GUI event, checking gun 1 first.
		if (GUI.Button(new Rect(7, 77, 46, 87), string.Empty, button1))
		{
			bulletType = bulletPower1;
			bulletTime = 0.35f;
		}
		else
		{
			if (GUI.Button(new Rect(7, 173, 46, 87), string.Empty, button2))
			{
				bulletType = bulletPower2;
				bulletTime = 0.2f;
			}
			else
			{
				if (GUI.Button(new Rect(7, 269, 46, 87), string.Empty, button3))
				{
					bulletType = bulletPower3;
					bulletTime = 0.15f;
				}
			}
		}
	}

	/// <summary>
	/// The tag picks the effect: enemy and enemyBullet1 cost 5 health, enemy2 10, enemy3 15 and
	/// enemy4 20, each spawning an explosion at the player and destroying the other object;
	/// power-ups are destroyed without an explosion and raise their gun's counter.
	/// </summary>
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		Transform explosionInstance;
		if (otherObject.gameObject.tag == "enemy")
		{
			explosionInstance = (Transform)Instantiate(explosion, transform.position, transform.rotation);
			// checked makes an int overflow throw OverflowException instead of wrapping.
			playerHealth = checked(playerHealth - 5);
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy2")
		{
			explosionInstance = (Transform)Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = checked(playerHealth - 10);
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy3")
		{
			explosionInstance = (Transform)Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = checked(playerHealth - 15);
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy4")
		{
			explosionInstance = (Transform)Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = checked(playerHealth - 20);
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemyBullet1")
		{
			explosionInstance = (Transform)Instantiate(explosion, transform.position, transform.rotation);
			playerHealth = checked(playerHealth - 5);
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "powerUp1")
		{
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
			buttonCount1 = checked(buttonCount1 + 1);
		}
		if (otherObject.gameObject.tag == "powerUp2")
		{
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
			buttonCount2 = checked(buttonCount2 + 1);
		}
		if (otherObject.gameObject.tag == "powerUp3")
		{
			UnityEngine.Object.DestroyObject(otherObject.gameObject);
			buttonCount3 = checked(buttonCount3 + 1);
		}
	}

	/// <summary>
	/// Ends once the first RapidFire run has started the next.
	/// </summary>
	public virtual IEnumerator Main()
	{
		yield return StartCoroutine("RapidFire");
	}
}
