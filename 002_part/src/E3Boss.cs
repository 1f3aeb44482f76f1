using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public /*partial*/ class E3Boss : MonoBehaviour
{
	public int enemySpeed;
	public Rigidbody enemyBullet;
	public Rigidbody enemyBullet2;
	public Rigidbody enemyBullet3;
	public Rigidbody tempBullet;
	public int enemyLife3;
	public Transform bigExplosion;
	private int theLevelScore;
	private int theMainScore;
	private int completedLevelNumber;

	/// <summary>
	/// The level score is read every frame, but on death it is replaced by the live value from the
	/// Score object before being saved.
	/// </summary>
	public virtual void Update() {
	theLevelScore = PlayerPrefs.GetInt("playerLevelScore");
	// Life can drop below zero because a hit may take up to 3, so death is tested with <= rather
	// than == 0.
	if (enemyLife3 <= 0)
	{
		// The explosion is spawned before the boss is destroyed so it takes the boss's final
		// position and rotation.
		Transform theExplosion = (Transform)(Instantiate(bigExplosion, transform.position, transform.rotation));
		// Destruction is deferred to the end of the frame, so the score and progress saving below
		// still runs this frame.
		DestroyObject(gameObject);
		theLevelScore = GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore;
		theMainScore = PlayerPrefs.GetInt("playerMainScore");
		// Example: a level score of 350 added to a saved main score of 1200 stores 1550.
		PlayerPrefs.SetInt("playerMainScore", (theLevelScore + theMainScore));
		// The value 28 is at least 24, so LevelChoiceArrows.Start opens the level menu already
		// scrolled right.
		PlayerPrefs.SetInt("levelCompleted", 28);		
		// The level score is zeroed after it is added to the main score, so it is not counted
		// twice.
		GameObject.Find("Score").GetComponent<ScoreControl>().theLevelScore = 0;
		PlayerPrefs.SetInt("thePlayerHealth", 100);
		// The scene change happens after all the PlayerPrefs writes above, so the next scene sees
		// the saved values.
		Application.LoadLevel("LevelChoice");
	}
}

/// <summary>
/// One cycle lasts about 17 seconds. It waits 3 s, then fires 12 enemyBullet shots 0.25 s apart
/// (2.75 s). It waits 3 s, then fires 6 enemyBullet3 shots 0.4 s apart (2 s). It waits 3 s, then
/// fires three enemyBullet2 bursts of 7, 6 and 4 shots 0.05 s apart, with 1 s between bursts.
/// </summary>
public virtual IEnumerator RapidFire() {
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
	// The routine restarts itself by name and waits on the new run, so the pattern repeats until
	// the boss is destroyed. Renaming the method breaks this string lookup.
	yield return StartCoroutine("RapidFire");
}

/// <summary>
/// Each tag is checked on its own, so bullets, bullets2 and bullets3 take 1, 2 and 3 life per hit.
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
	// Starting by name needs RapidFire to stay an IEnumerator with exactly that name.
	yield return StartCoroutine("RapidFire");
}
}

[RequireComponent(typeof(CharacterController))]
[Serializable]
public /*partial*/ class FPSWalker : MonoBehaviour
{


	/// <summary>
	/// Input is read only while grounded, so an airborne controller keeps its last horizontal
	/// velocity.
	/// </summary>
	public virtual void FixedUpdate() {
		
		// Character is currently grounded, we can jump
		if (grounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"),0.0f,Input.GetAxis("Vertical"));
			// Convert local space to World space
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			
			if (Input.GetButton ("Jump")) {
				// A jump sets the upward speed outright, and gravity then eats it away. Example: 8
				// up at 20 per second squared is gone after 0.4 s.
				moveDirection.y = jumpSpeed;
			}
		}
		
		// Gravity builds up every step, including while grounded, so Move keeps pressing down and
		// CollidedBelow stays set.
		moveDirection.y -= gravity * Time.deltaTime;

		// Move the controller
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		// The grounded state used next step comes from this step's Move result.
		grounded = (flags & CollisionFlags.CollidedBelow) != 0;
	}

	public FPSWalker() {
		speed = 6f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
	}

		public virtual void Main() {
		}

	public float speed;
	public float jumpSpeed;
	public float gravity;
	private Vector3 moveDirection;
	private bool grounded;
}

[Serializable]
public /*partial*/ class FadeOutTexture : MonoBehaviour
{
	public Texture2D theFadeTexture;
	public float fadeOutTime;

	public virtual void OnGUI() {

	// Mathf.Lerp clamps t to 0..1. Alpha stays 0 until fadeOutTime and reaches 1 one second later.
	// Example: fadeOutTime 5 gives alpha 0.5 at time 5.5.
	float alpha = Mathf.Lerp(0, 1, Time.time - fadeOutTime);
	
	Color newColor = GUI.color;
	newColor.a = alpha;
	// GUI.color also tints any later GUI drawing in this OnGUI call.
	GUI.color = newColor;
	
	// The texture is drawn at a fixed 480x800 pixel size, not scaled to the real screen.
	GUI.DrawTexture(new Rect(0,0,480,800), theFadeTexture);
}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class FadeTexture : MonoBehaviour
{
	public Texture2D theFadeTexture;
	private float StartTime;

	/// <summary>
	/// The fade timer counts from the moment a scene finishes loading.
	/// </summary>
	public virtual void OnLevelWasLoaded() {
	StartTime = Time.time;
}

public virtual void Update() {
	// The object is removed 3 seconds after load, although alpha already reaches 0 after 1 second.
	if (Time.time - StartTime >= 3)
	{
		Destroy(gameObject);
	}
}

public virtual void OnGUI() {
	
	
	// This is the reverse of FadeOutTexture: alpha goes from 1 at load to 0 one second later.
	float alpha = Mathf.Lerp(1, 0, Time.time - StartTime);
	
	Color newColor = GUI.color;
	newColor.a = alpha;
	GUI.color = newColor;
	
	GUI.DrawTexture(new Rect(0,0,480,800), theFadeTexture);
}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class GunButton1 : MonoBehaviour
{
	public Rigidbody bullet1;

	public virtual void OnMouseDown() {
		// The ship is looked up by name on every tap, so a missing "playerShip" object or
		// playerScript fails here.
		GameObject thePlayer = GameObject.Find("playerShip");
		playerScript theScript = (playerScript)(thePlayer.GetComponent(typeof(playerScript)));
		theScript.Gun1();
	}

	public virtual void Main() {
	}
}

[Serializable]
public /*partial*/ class GunButton2 : MonoBehaviour
{	
	public Rigidbody bullet1;

	public virtual void OnMouseDown() {
		GameObject thePlayer = GameObject.Find("playerShip");
		playerScript theScript = (playerScript)(thePlayer.GetComponent(typeof(playerScript)));
		theScript.Gun2();
	}

	public virtual void Main() {
	}
}

[Serializable]
public /*partial*/ class GunButton3 : MonoBehaviour
{
	public Rigidbody bullet1;

	public virtual void OnMouseDown() {
		GameObject thePlayer = GameObject.Find("playerShip");
		playerScript theScript = (playerScript)(thePlayer.GetComponent(typeof(playerScript)));
		theScript.Gun3();
	}

	public virtual void Main() {
	}
}

[Serializable]
public /*partial*/ class HealthControl : MonoBehaviour
{
	private int playerHealth;

	public virtual void Update() {
	// The health is read from PlayerPrefs every frame. A key that was never saved reads as 0.
	playerHealth = PlayerPrefs.GetInt("thePlayerHealth");
	GetComponent<TextMesh>().text = "" + playerHealth;
}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class HomeButton : MonoBehaviour
{
	public string LevelToGoTo;

	public virtual void OnMouseDown() {
	// LoadLevel finishes at the end of the frame, so the two resets below still apply before the
	// next scene starts.
	Application.LoadLevel(LevelToGoTo);
	PlayerPrefs.SetInt("playerLevelScore", 0);
	PlayerPrefs.SetInt("thePlayerHealth", 100);
}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class IntroLoadMain : MonoBehaviour
{

	public virtual void LoadMain() {
		Application.LoadLevel("mainMenu");
	}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class LevelChoiceArrows : MonoBehaviour
{
	 
	/// <summary>
	/// mainAnimationState 1 means the menu shows the left side and 2 means the right side. The
	/// arrow scripts only play when the state matches, so the two states stay in step.
	/// </summary>
	public virtual void Start() {
		PlayerPrefs.SetInt("mainAnimationState", 1);
		
			// Once levelCompleted reaches 24 or more, the menu starts scrolled right.
			if (PlayerPrefs.GetInt("levelCompleted") >= 24)
			{
			    GameObject thisThing = GameObject.Find("Background");
				thisThing.animation.Play("BackgorundAnimateRight");
				GameObject thisThing2 = GameObject.Find("FrontLayer");
				thisThing2.animation.Play("FrontLayerAnimateRight");				
				PlayerPrefs.SetInt("mainAnimationState", 2);
			}
	}

	public virtual void OnMouseDown() {
		if (PlayerPrefs.GetInt("mainAnimationState") == 1)
		{
			GameObject thisThing = GameObject.Find("Background");
			thisThing.animation.Play("BackgorundAnimateRight");
			GameObject thisThing2 = GameObject.Find("FrontLayer");
			thisThing2.animation.Play("FrontLayerAnimateRight");
			PlayerPrefs.SetInt("mainAnimationState", 2);
		}
	}

		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class LevelChoiceArrows2 : MonoBehaviour
{
	public GameObject animateback;
	public GameObject animateFront;

	public virtual void OnMouseDown() {
		if (PlayerPrefs.GetInt("mainAnimationState") == 2)
		{
			animateback = GameObject.Find("Background");
			animateback.animation.Play("BackgorundAnimateLeft");
			animateFront = GameObject.Find("FrontLayer");
			animateFront.animation.Play("FrontLayerAnimateLeft");
			PlayerPrefs.SetInt("mainAnimationState", 1);
		}
	}

	public virtual void Main() {
	}
}

[Serializable]
public /*partial*/ class LevelChoiceState : MonoBehaviour
{

	/// <summary>
	/// This forces the right-side state on Start. Its order against other Start methods in the
	/// scene, such as LevelChoiceArrows.Start, is not fixed.
	/// </summary>
	public virtual void Start() {
		changeState();
	}

	public virtual void changeState() {
		PlayerPrefs.SetInt("mainAnimationState", 2);				
	}


		public virtual void Main() {
		}
}

[Serializable]
public /*partial*/ class LevelChoiceState2 : MonoBehaviour
{

	/// <summary>
	/// This forces the left-side state on Start. The same ordering caveat as LevelChoiceState
	/// applies.
	/// </summary>
	public virtual void Start() {
		changeState2();
	}

	public virtual void changeState2() {
		PlayerPrefs.SetInt("mainAnimationState", 1);				
	}


		public virtual void Main() {
		}
}
