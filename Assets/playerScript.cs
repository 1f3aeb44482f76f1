/*
 * Drives the player ship: it keeps the ship inside a fixed rectangle, keeps health under a
 * PlayerPrefs key, and fires one of three guns from a self-restarting coroutine. Trigger contacts
 * with tagged objects either cost health or raise one gun's level. That level picks the gun's
 * bullet prefab, GUI style, shot interval and its button's texture offset. gunControl names the
 * gun whose RapidFire coroutine should run, Update stops the other two every frame, and Gun1,
 * Gun2, Gun3 and the powerups start the chosen loop.
 */
using System;
using UnityEngine;

[Serializable]
public class playerScript : MonoBehaviour
{
	public int playerSpeed;

	/// <summary>
	/// Working copy of health, reloaded from PlayerPrefs every Update and written back after each
	/// hit.
	/// </summary>
	private int playerHealth;

	public int changingPlayerHealth;

	public Transform explosion;

	public GUIStyle Home;

	/// <summary>
	/// Seconds between shots, shared by all three guns, so whichever bulletNUpdate ran last sets
	/// the pace of the running loop.
	/// </summary>
	public float bulletTime;

	public Rigidbody bulletType;

	/// <summary>
	/// The update methods index this from 0 to 17: 0-5 for gun 1 levels, 6-11 for gun 2, 12-17 for
	/// gun 3.
	/// </summary>
	public Rigidbody[] bulletStyle;

	public Rigidbody bullet1;

	public Rigidbody bullet2;

	public Rigidbody bullet3;

	private int bulletCount1;

	private int bulletCount2;

	private int bulletCount3;

	/// <summary>
	/// Indexed like bulletStyle, one style per gun per level.
	/// </summary>
	public GUIStyle[] buttonStyle;

	public GUIStyle button1;

	public GUIStyle button2;

	public GUIStyle button3;

	/// <summary>
	/// Upgrade level of a gun, raised by its powerup; only 0 to 5 match a branch in the update
	/// method, so higher values leave the gun as it was.
	/// </summary>
	private int buttonCount1;

	private int buttonCount2;

	private int buttonCount3;

	public GUIStyle playerHeadingScore;

	public GUIStyle playerHeadingHealth;

	/// <summary>
	/// Number of the gun whose loop should be running; each RapidFire coroutine sets it as soon as
	/// it starts.
	/// </summary>
	public int gunControl;

	/// <summary>
	/// Horizontal texture offsets for levels 0 to 5, stepping by about one sixth of the texture
	/// width.
	/// </summary>
	private float texturePosition1 = 0f;

	private float texturePosition2 = 0.167f;

	private float texturePosition3 = 0.334f;

	private float texturePosition4 = 0.501f;

	private float texturePosition5 = 0.668f;

	private float texturePosition6 = 0.836f;

	public virtual void Start()
	{
		// Resets stored health to full on each scene start, before Update first reads it.
		PlayerPrefs.SetInt("thePlayerHealth", 100);
		// Applies gun 1 at level 0; no firing loop is started here.
		bullet1Update();
	}

	public virtual void Update()
	{
		playerHealth = PlayerPrefs.GetInt("thePlayerHealth");
		// Keeps at most the active gun's loop running by stopping the other two each frame; with
		// gunControl 0 nothing is stopped.
		if (gunControl == 1)
		{
			StopCoroutine("RapidFire2");
			StopCoroutine("RapidFire3");
		}
		if (gunControl == 2)
		{
			StopCoroutine("RapidFire1");
			StopCoroutine("RapidFire3");
		}
		if (gunControl == 3)
		{
			StopCoroutine("RapidFire1");
			StopCoroutine("RapidFire2");
		}
		Vector3 lowPosition;
		Vector3 highPosition;
		Vector3 rightPosition;
		Vector3 leftPosition;
		// Clamps the ship to x in [-6, 6] and y in [-5, -0.1]; a ship at x = 7.2 is moved back to
		// x = 6.
		if (!(this.transform.position.y > -5))
		{
			lowPosition = this.transform.position;
			lowPosition.y = -5;
			this.transform.position = lowPosition;
		}
		if (!(this.transform.position.y < -0.1f))
		{
			highPosition = this.transform.position;
			highPosition.y = -0.1f;
			this.transform.position = highPosition;
		}
		if (!(this.transform.position.x < 6))
		{
			rightPosition = this.transform.position;
			rightPosition.x = 6;
			this.transform.position = rightPosition;
		}
		if (!(this.transform.position.x > -6))
		{
			leftPosition = this.transform.position;
			leftPosition.x = -6;
			this.transform.position = leftPosition;
		}
		// At zero or below, the level score and health are reset before the game-over scene loads.
		// For example, five enemy4 hits at 20 each bring 100 to 0.
		if (PlayerPrefs.GetInt("thePlayerHealth") <= 0)
		{
			PlayerPrefs.SetInt("playerLevelScore", 0);
			PlayerPrefs.SetInt("thePlayerHealth", 100);
			Application.LoadLevel("GameOverDie");
		}
	}

	/// <summary>
	/// Switches to gun 1, but starts its loop only when gun 2 or 3 was active. With gunControl 1
	/// the running loop is kept, and with 0 nothing fires.
	/// </summary>
	public virtual void Gun1()
	{
		StopCoroutine("RapidFire2");
		StopCoroutine("RapidFire3");
		bulletType = bullet1;
		bullet1Update();
		if (gunControl == 2)
		{
			StartCoroutine("RapidFire1");
		}
		if (gunControl == 3)
		{
			StartCoroutine("RapidFire1");
		}
	}

	public virtual void Gun2()
	{
		StopCoroutine("RapidFire1");
		StopCoroutine("RapidFire3");
		bulletType = bullet2;
		bullet2Update();
		if (gunControl == 1)
		{
			StartCoroutine("RapidFire2");
		}
		if (gunControl == 3)
		{
			StartCoroutine("RapidFire2");
		}
	}

	public virtual void Gun3()
	{
		StopCoroutine("RapidFire1");
		StopCoroutine("RapidFire2");
		bulletType = bullet3;
		bullet3Update();
		if (gunControl == 1)
		{
			StartCoroutine("RapidFire3");
		}
		if (gunControl == 2)
		{
			StartCoroutine("RapidFire3");
		}
	}

	public virtual void bullet1Update()
	{
		GameObject gunButton;
		// Each level sets the button offset, GUI style, bullet and interval. For example,
		// buttonCount1 = 2 gives offset 0.334, index 2 and a shot every 0.5 s. A scene object
		// named GunButton1 must exist, or Find returns null and the next line throws.
		if (buttonCount1 == 0)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
			button1 = buttonStyle[0];
			bullet1 = bulletStyle[0];
			bulletTime = 0.7f;
		}
		if (buttonCount1 == 1)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
			button1 = buttonStyle[1];
			bullet1 = bulletStyle[1];
			bulletTime = 0.6f;
		}
		if (buttonCount1 == 2)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
			button1 = buttonStyle[2];
			bullet1 = bulletStyle[2];
			bulletTime = 0.5f;
		}
		if (buttonCount1 == 3)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
			button1 = buttonStyle[3];
			bullet1 = bulletStyle[3];
			bulletTime = 0.4f;
		}
		if (buttonCount1 == 4)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition5, 0);
			button1 = buttonStyle[4];
			bullet1 = bulletStyle[4];
			bulletTime = 0.7f;
		}
		if (buttonCount1 == 5)
		{
			gunButton = GameObject.Find("GunButton1");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
			button1 = buttonStyle[5];
			bullet1 = bulletStyle[5];
			bulletTime = 0.8f;
		}
	}

	public virtual void bullet2Update()
	{
		GameObject gunButton;
		// Gun 2 uses indices 6 to 11, with intervals falling from 0.6 to 0.45 s.
		if (buttonCount2 == 0)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
			button2 = buttonStyle[6];
			bullet2 = bulletStyle[6];
			bulletTime = 0.6f;
			Debug.Log("GunShotB1");
		}
		if (buttonCount2 == 1)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
			button2 = buttonStyle[7];
			bullet2 = bulletStyle[7];
			bulletTime = 0.55f;
			Debug.Log("GunShotB2");
		}
		if (buttonCount2 == 2)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
			button2 = buttonStyle[8];
			bullet2 = bulletStyle[8];
			bulletTime = 0.5f;
			Debug.Log("GunShotB3");
		}
		if (buttonCount2 == 3)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
			button2 = buttonStyle[9];
			bullet2 = bulletStyle[9];
			bulletTime = 0.45f;
			Debug.Log("GunShotB4");
		}
		if (buttonCount2 == 4)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition5, 0);
			button2 = buttonStyle[10];
			bullet2 = bulletStyle[10];
			bulletTime = 0.45f;
			Debug.Log("GunShotB5");
		}
		if (buttonCount2 == 5)
		{
			gunButton = GameObject.Find("GunButton2");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
			button2 = buttonStyle[11];
			bullet2 = bulletStyle[11];
			bulletTime = 0.45f;
			Debug.Log("GunShotB6");
		}
	}

	public virtual void bullet3Update()
	{
		GameObject gunButton;
		// Gun 3 uses indices 12 to 17, with the longest intervals, from 1 s down to 0.7 s.
		if (buttonCount3 == 0)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
			button3 = buttonStyle[12];
			bullet3 = bulletStyle[12];
			bulletTime = 1f;
			Debug.Log("GunShotC1");
		}
		if (buttonCount3 == 1)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
			button3 = buttonStyle[13];
			bullet3 = bulletStyle[13];
			bulletTime = 0.9f;
			Debug.Log("GunShotC2");
		}
		if (buttonCount3 == 2)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
			button3 = buttonStyle[14];
			bullet3 = bulletStyle[14];
			bulletTime = 0.8f;
		}
		if (buttonCount3 == 3)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
			button3 = buttonStyle[15];
			bullet3 = bulletStyle[15];
			bulletTime = 0.7f;
		}
		if (buttonCount3 == 4)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition5, 0);
			button3 = buttonStyle[16];
			bullet3 = bulletStyle[16];
			bulletTime = 0.7f;
		}
		if (buttonCount3 == 5)
		{
			gunButton = GameObject.Find("GunButton3");
			gunButton.renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
			button3 = buttonStyle[17];
			bullet3 = bulletStyle[17];
			bulletTime = 0.7f;
		}
	}

	/// <summary>
	/// Fires two bullet1 shots, each after a bulletTime wait, then starts a fresh copy of itself
	/// and waits on it, so firing goes on until it is stopped by name.
	/// </summary>
	public virtual System.Collections.IEnumerator RapidFire1()
	{
		// Set first so that Update's per-frame stops leave this loop alone.
		gunControl = 1;
		Rigidbody tempBullet;
		// bulletTime is read at each wait, so a level change takes effect at the next shot.
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet1, transform.position, transform.rotation);
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet1, transform.position, transform.rotation);
		// Restarting by name keeps every link in the chain stoppable with
		// StopCoroutine("RapidFire1").
		yield return StartCoroutine("RapidFire1");
	}

	/// <summary>
	/// Same two-shot, self-restarting loop as RapidFire1, using bullet2 and marking gun 2 active.
	/// </summary>
	public virtual System.Collections.IEnumerator RapidFire2()
	{
		gunControl = 2;
		Rigidbody tempBullet;
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet2, transform.position, transform.rotation);
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet2, transform.position, transform.rotation);
		yield return StartCoroutine("RapidFire2");
	}

	/// <summary>
	/// Same loop again, using bullet3 and marking gun 3 active.
	/// </summary>
	public virtual System.Collections.IEnumerator RapidFire3()
	{
		gunControl = 3;
		Rigidbody tempBullet;
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet3, transform.position, transform.rotation);
		yield return new WaitForSeconds(bulletTime);
		tempBullet = (Rigidbody)Instantiate(bullet3, transform.position, transform.rotation);
		yield return StartCoroutine("RapidFire3");
	}

	/// <summary>
	/// Each tag is checked separately; enemies and enemy bullets cost health, and powerups upgrade
	/// a gun. The touching object is destroyed in every matched case.
	/// </summary>
	public virtual void OnTriggerEnter(Collider otherObject)
	{
		Transform explosionInstance;
		if (otherObject.gameObject.tag == "enemy")
		{
			explosionInstance = (Transform)Instantiate(explosion, this.transform.position, this.transform.rotation);
			// Costs range from 5 to 20 by tag. The new value is written straight to PlayerPrefs,
			// so the next Update reads it and checks for game over.
			playerHealth = checked(playerHealth - 5);
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			UnityEngine.Object.Destroy(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy2")
		{
			explosionInstance = (Transform)Instantiate(explosion, this.transform.position, this.transform.rotation);
			playerHealth = checked(playerHealth - 10);
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			UnityEngine.Object.Destroy(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy3")
		{
			explosionInstance = (Transform)Instantiate(explosion, this.transform.position, this.transform.rotation);
			playerHealth = checked(playerHealth - 15);
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			UnityEngine.Object.Destroy(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemy4")
		{
			explosionInstance = (Transform)Instantiate(explosion, this.transform.position, this.transform.rotation);
			playerHealth = checked(playerHealth - 20);
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			UnityEngine.Object.Destroy(otherObject.gameObject);
		}
		if (otherObject.gameObject.tag == "enemyBullet1")
		{
			explosionInstance = (Transform)Instantiate(explosion, this.transform.position, this.transform.rotation);
			playerHealth = checked(playerHealth - 5);
			PlayerPrefs.SetInt("thePlayerHealth", playerHealth);
			UnityEngine.Object.Destroy(otherObject.gameObject);
		}
		// Raises gun 1's level, applies it, then stops all three loops, including any running copy
		// of RapidFire1, so exactly one fresh gun 1 loop runs.
		if (otherObject.gameObject.tag == "powerUp1")
		{
			UnityEngine.Object.Destroy(otherObject.gameObject);
			buttonCount1 = checked(buttonCount1 + 1);
			bullet1Update();
			StopCoroutine("RapidFire1");
			StopCoroutine("RapidFire2");
			StopCoroutine("RapidFire3");
			StartCoroutine("RapidFire1");
			gunControl = 1;
		}
		if (otherObject.gameObject.tag == "powerUp2")
		{
			UnityEngine.Object.Destroy(otherObject.gameObject);
			buttonCount2 = checked(buttonCount2 + 1);
			bullet2Update();
			StopCoroutine("RapidFire1");
			StopCoroutine("RapidFire2");
			StopCoroutine("RapidFire3");
			StartCoroutine("RapidFire2");
			gunControl = 2;
		}
		if (otherObject.gameObject.tag == "powerUp3")
		{
			UnityEngine.Object.Destroy(otherObject.gameObject);
			buttonCount3 = checked(buttonCount3 + 1);
			bullet3Update();
			StopCoroutine("RapidFire1");
			StopCoroutine("RapidFire2");
			StopCoroutine("RapidFire3");
			StartCoroutine("RapidFire3");
			gunControl = 3;
		}
	}

	/// <summary>
	/// Starts the gun 1 loop and waits on it before starting gun 2's loop, then gun 3's.
	/// </summary>
	public virtual System.Collections.IEnumerator Main()
	{
		yield return StartCoroutine("RapidFire1");
		yield return StartCoroutine("RapidFire2");
		yield return StartCoroutine("RapidFire3");
	}
}
