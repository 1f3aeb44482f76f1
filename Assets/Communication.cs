/*
 * Plays the scripted dialogue for the current level. Start reads the saved "levelCompleted" count
 * and launches at most one matching routine on this component. Each routine writes a line of text
 * to the "communication" PlayerPrefs key, which is the only channel to whatever draws the words.
 * It then slides this object into view, shifts its material's texture offset to one of the six
 * Inspector offsets to show the speaker, and later slides it back out. Because every line shares
 * this transform and material, launching a single routine keeps them under one owner. Counts 30
 * and up reach empty methods, and nothing is shown.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each texturePositionN is a horizontal texture offset that picks one portrait from the panel's
/// material. They are set in the Inspector, and every line of dialogue reuses one of these six
/// values.
/// </summary>
[System.Serializable]
public class Communication : MonoBehaviour {

	/// <summary>
	/// Shows the opening speaker in Communication1 to Communication11. Any two fields left at 0.0
	/// select the same slice of the texture, so they show the same portrait.
	/// </summary>
	public float texturePosition1 = 0.0f;
	/// <summary>
	/// Used only in Communication12 to Communication21, always on the line before or after
	/// texturePosition6.
	/// </summary>
	public float texturePosition2 = 0.0f;
	/// <summary>
	/// Used only in Communication22 to Communication28.
	/// </summary>
	public float texturePosition3 = 0.0f;
	/// <summary>
	/// Used only by Communication29, for its third and closing lines, and by Communication30, for
	/// its opening line.
	/// </summary>
	public float texturePosition4 = 0.0f;
	/// <summary>
	/// Used for a single line each in Communication22 and Communication29.
	/// </summary>
	public float texturePosition5 = 0.0f;
	/// <summary>
	/// Appears in every non-empty routine. It is usually the reply and the closing line; the
	/// closing lines of Communication10 and Communication29 are the exceptions.
	/// </summary>
	public float texturePosition6 = 0.0f;


	// Update is called once per frame
	public void Update () {

	
	}

	/// <summary>
	/// Picks the exchange for the level from the saved count of finished levels. PlayerPrefs.GetInt
	/// returns 0 when the key is missing, so a fresh install plays Communication1. A count outside
	/// 0..36 starts nothing. The key is re-read for every test, but nothing here changes it, so at
	/// most one branch runs.
	/// </summary>
	public void Start () {

		// Count N plays CommunicationN+1, so each level's script sits one number above the number
		// of levels finished before it.
		if(PlayerPrefs.GetInt("levelCompleted")==0){
			
			// StartCoroutine ties the routine to this MonoBehaviour. Start runs only once per
			// component, so if the object is deactivated and the routine ends, re-enabling it does
			// not start the dialogue again.
			StartCoroutine (Communication1());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==1){
			
			// Worked example: after one finished level the saved count is 1. Only this test
			// passes, so Communication2 runs, and every later test reads 1 again and fails.
			StartCoroutine (Communication2());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==2){

			// For count 2 the routine is Communication3. It has the same timing as Communication2,
			// so the closing line again appears 93.2 s after Start.
			StartCoroutine (Communication3());
			
		}

		if(PlayerPrefs.GetInt("levelCompleted")==3){
			
			StartCoroutine (Communication4());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==4){
			
			StartCoroutine (Communication5());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==5){
			
			// For count 5 the routine is Communication6, the first of four routines whose reply
			// holds 3 s instead of 2 s.
			StartCoroutine (Communication6());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==6){
			
			StartCoroutine (Communication7());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==7){
			
			StartCoroutine (Communication8());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==8){
			
			StartCoroutine (Communication9());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==9){
			
			StartCoroutine (Communication10());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==10){
			
			// For count 10 the routine is Communication11. It has only an opening exchange, so the
			// panel is last hidden about 8.7 s after Start.
			StartCoroutine (Communication11());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==11){
			
			// From count 11 (Communication12) through count 20 (Communication21), texturePosition2
			// replaces texturePosition1 as the opposing portrait.
			StartCoroutine (Communication12());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==12){
			
			StartCoroutine (Communication13());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==13){
			
			StartCoroutine (Communication14());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==14){
			
			StartCoroutine (Communication15());
			
		}

		if(PlayerPrefs.GetInt("levelCompleted")==15){
			
			StartCoroutine (Communication16());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==16){
			
			StartCoroutine (Communication17());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==17){
			
			StartCoroutine (Communication18());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==18){
			
			StartCoroutine (Communication19());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==19){
			
			StartCoroutine (Communication20());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==20){
			
			StartCoroutine (Communication21());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==21){
			
			// For count 21 the routine is Communication22, the longest opening. It runs four lines
			// before the closing line and introduces texturePosition3 and texturePosition5.
			StartCoroutine (Communication22());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==22){
			
			StartCoroutine (Communication23());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==23){
			
			StartCoroutine (Communication24());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==24){
			
			StartCoroutine (Communication25());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==25){
			
			StartCoroutine (Communication26());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==26){
			
			StartCoroutine (Communication27());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==27){
			
			StartCoroutine (Communication28());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==28){
			
			// For count 28 the routine is Communication29, the first to show texturePosition4.
			StartCoroutine (Communication29());
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==29){
			
			// Count 29 starts Communication30, the last coroutine. Every test after this one calls
			// a void method that returns at once.
			StartCoroutine (Communication30());
			
		}
		
		// From count 30 onward the handlers are plain void methods called directly, not coroutines
		// started with StartCoroutine. Making one of them timed means changing both its return
		// type and this call.
		if(PlayerPrefs.GetInt("levelCompleted")==30){
			
			// For count 30 nothing moves the panel: it keeps the local position the scene gives
			// it. The "communication" key keeps whatever text was last written, which can come
			// from an earlier session because PlayerPrefs persists.
			Communication31();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==31){
			
			Communication32();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==32){
			
			Communication33();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==33){
			
			Communication34();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==34){
			
			Communication35();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==35){
			
			Communication36();
			
		}
		
		if(PlayerPrefs.GetInt("levelCompleted")==36){
			
			// The mapping is spelled out per count, not computed. Each further level needs its own
			// test and its own method.
			Communication37();
			
		}
		
	}
	
	/// <summary>
	/// Every exchange follows the same beat. The text is written to the "communication" key, then
	/// after 0.1 s the panel moves to x = 0.24 with the speaker's portrait. After the hold time it
	/// moves to x = 18, which takes it out of view. The text is published before the portrait
	/// appears, so the panel never shows with the previous line's text. WaitForSeconds follows
	/// Time.timeScale, so pausing the game stretches every gap. The coroutine stops if this object
	/// is disabled or destroyed.
	/// </summary>
	public IEnumerator Communication1 () {

		
		// The 1 s lead-in lets the level settle before the first line.
		yield return new WaitForSeconds(1f);
		
		// Other code reads this key to draw the on-screen text. PlayerPrefs keeps the last string,
		// so it stays set after the panel leaves.
		PlayerPrefs.SetString ("communication", "Fresh meat.\nHa Ha Haaaaa!\nThis is going to hurt PANIC!");
		

		// At Time.timeScale 0 this wait does not finish until time runs again, and the same holds
		// for every other wait here. A pause in the middle of an exchange leaves the panel
		// wherever it was.
		yield return new WaitForSeconds(0.1f);
		// x = 0.24 is the in-view position. Only x changes between shown and hidden; y = 1 and z =
		// 13 stay fixed.
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// Needs a Renderer on this object. Only the U offset moves, which selects the portrait.
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		// This 4 s hold sets how long the opening line stays on screen. Changing it shifts every
		// later step, including when the closing line appears, unless the long wait below changes
		// by the opposite amount.
		yield return new WaitForSeconds(4f);
		// x = 18 is the off-screen parking position used after every line.
		transform.localPosition = new Vector3(18f,1f,13f);

		// For these 0.5 s the panel sits at x = 18 while the key still holds the previous line.
		yield return new WaitForSeconds(0.5f);
		// The reply is written while the panel is hidden, so the text changes off-screen. The
		// portrait swap comes with the next show, 0.1 s later.
		PlayerPrefs.SetString ("communication", "Whatever.\nGo suck on a tailpipe!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// Only the offset changes between speakers, so every portrait must come from the same
		// texture on this one material.
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		// The reply is held for 3 s, so the opening exchange ends with the panel leaving 8.7 s
		// after Start.
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);

		
		// The long wait spaces the closing line from the opening exchange. Worked timing: 1 + 0.1
		// + 4 + 0.5 + 0.1 + 3 = 8.7 s, plus 76.5 gives 85.2 s before the closing text is written.
		yield return new WaitForSeconds(76.5f);

		// Written at 85.2 s. The panel shows this line from 85.3 s and leaves at 89.3 s.
		PlayerPrefs.SetString ("communication", "That was lame.\nHa Ha Haaaaa!");

	
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);

		// After another 0.5 s off-screen, the final reply is written at 89.8 s.
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetString ("communication", "HUMPH! ");

	
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// The last line switches back to texturePosition1, so the same portrait opens and closes
		// this routine.
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(3f);
		// The panel leaves at 92.9 s and the coroutine ends. Nothing later in this routine brings
		// the panel back.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	/// <summary>
	/// Two opening lines, first texturePosition1 and then texturePosition6, are followed by a long
	/// silence and one closing line from texturePosition6. The closing panel shows at 93.3 s and
	/// leaves at 98.3 s.
	/// </summary>
	public IEnumerator Communication2 () {

		yield return new WaitForSeconds(1f);
		
		// PlayerPrefs.SetString updates the stored value in memory at once, so a GetString later
		// in the same session sees the new line. Writing to disk happens on PlayerPrefs.Save or
		// when the application quits.
		PlayerPrefs.SetString ("communication", "You will suffer PANIC!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// Renderer.material gives this renderer its own material instance on first access. The
		// offset set here therefore does not change other objects that use the same material
		// asset.
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetString ("communication", "Yawn!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		// The 2 s reply hold ends the opening at 7.7 s, which is what the 85.5 s wait below is
		// matched to.
		yield return new WaitForSeconds(2f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// Worked timing: 1 + 0.1 + 4 + 0.5 + 0.1 + 2 = 7.7 s, plus 85.5 gives 93.2 s before the
		// closing line. Communication3, 4 and 5 use the same beat and the same total.
		yield return new WaitForSeconds(85.5f);

		PlayerPrefs.SetString ("communication", "Chaos, panic and \n pandemonium, \n my work here is done.");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		// Every routine from here through Communication29 that has a closing line holds it for 5
		// s, longer than any opening line.
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// Same layout and timing as Communication2: opening from texturePosition1, reply from
	/// texturePosition6 held 2 s, and closing line from texturePosition6 written at 93.2 s. Only
	/// the strings differ.
	/// </summary>
	public IEnumerator Communication3 () {

		yield return new WaitForSeconds(1f);
		
		// Each "\n " breaks the line and begins the next one with a space. The text goes into the
		// key exactly as written here.
		PlayerPrefs.SetString ("communication", "Yo momma is so fat, \n she is taller sideways.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetString ("communication", "???");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(2f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(85.5f);

		PlayerPrefs.SetString ("communication", "More, please!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// Follows Communication2's timing exactly: the opening ends at 7.7 s and the closing text is
	/// written at 93.2 s.
	/// </summary>
	public IEnumerator Communication4 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Fine! \n Enjoy this asteroid field \n with a few missiles. \n Ha ha!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetString ("communication", "Asteroids? Missiles? \n Easy!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(2f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(85.5f);
		
		PlayerPrefs.SetString ("communication", "This is not working for you, \n is it?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The speaker order is reversed: texturePosition6 opens and texturePosition1 replies for 2 s.
	/// The timing still matches Communication2, so the closing line is written at 93.2 s.
	/// </summary>
	public IEnumerator Communication5 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "A few rocks? \n What an insult!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Try these ships on for size!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(2f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(85.5f);
		
		PlayerPrefs.SetString ("communication", "Finally, something that \n shoots back!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// Opening from texturePosition1, reply from texturePosition6, closing from texturePosition6.
	/// The panel stays on screen for 4, 3 and 5 s in turn.
	/// </summary>
	public IEnumerator Communication6 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "You have not seen anything \n yet PANIC! \n You cannot win.");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Shouldn't you have a license \n for being that ugly?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// The second hold is 3 s here instead of 2, so this wait is 1 s shorter: 8.7 + 84.5 = 93.2
		// s, keeping the closing line at the same moment as the 2 s exchanges. Communication7, 8
		// and 9 follow the same pattern.
		yield return new WaitForSeconds(84.5f);
		
		PlayerPrefs.SetString ("communication", "Have you done this sort \n of thing before?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout as Communication6: a 3 s reply and an 84.5 s wait, so the closing text is
	/// written at 93.2 s.
	/// </summary>
	public IEnumerator Communication7 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Ok, time for the \n big guns!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Ooooooh, \n that sounds terrifying.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(84.5f);
		
		PlayerPrefs.SetString ("communication", "Why don't you slip into \n something more \n comfortable...?\n like a coma.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// Like Communication5, texturePosition6 opens and texturePosition1 replies, but here the reply
	/// is held 3 s. The wait below is therefore 84.5 s.
	/// </summary>
	public IEnumerator Communication8 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Brains are not everything. \n In fact in your case \n they're nothing");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Aaaaaagh, just die!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(84.5f);
		
		PlayerPrefs.SetString ("communication", "Please, please make this \n more challenging!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout and timing as Communication6, with only the strings changed.
	/// </summary>
	public IEnumerator Communication9 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Try this attack formation!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Awesome, bring it on!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(84.5f);
		
		PlayerPrefs.SetString ("communication", "Its like a Sunday cruse.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The closing line comes from texturePosition1. Among Communication2 to Communication10, this
	/// is the only routine whose last line does not use texturePosition6.
	/// </summary>
	public IEnumerator Communication10 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "This is now personal!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "There is nothing you can \n do to stop me \n :)");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(3f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// 8.7 + 86.5 = 95.2 s, so this closing line comes 2 s later than in the neighbouring
		// levels.
		yield return new WaitForSeconds(86.5f);
		
		PlayerPrefs.SetString ("communication", "Time for me to take \n things into my \n own hands!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);
		
		yield return new WaitForSeconds(5f);
		// The panel leaves at 100.3 s: the text is written at 95.2 s, the panel shows 0.1 s later
		// and holds 5 s.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// Only the opening exchange is scripted. The coroutine ends after about 8.7 s with the panel
	/// hidden.
	/// </summary>
	public IEnumerator Communication11 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "1 on 1... \n with a little help!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition1, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Its GO TIME!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(3f);
		// After this hide the coroutine finishes, leaving the reply's text in the key. No step in
		// this routine writes a later line.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// texturePosition6 opens and texturePosition2 replies; this is the first routine to use
	/// texturePosition2. Both holds are 4 s, so the opening exchange ends at 9.7 s.
	/// </summary>
	public IEnumerator Communication12 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Yeah! \n Finally shut him up. \n Should be smooth sailing \n from here. ");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "No! \n Not going to be easy! \n I kill you now!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// With two 4 s holds the opening takes 1 + 0.1 + 4 + 0.5 + 0.1 + 4 = 9.7 s, and 9.7 + 83.5
		// = 93.2 s. Every exchange with two 4 s holds pairs them with 83.5.
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "That is it, \n a bit more of a chllenge.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// texturePosition2 opens and texturePosition6 replies, each for 4 s, and the closing line
	/// comes from texturePosition6 at 93.2 s. Communication14 to Communication20 keep this layout,
	/// except Communication16 and Communication19, where texturePosition6 opens.
	/// </summary>
	public IEnumerator Communication13 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "I crush your bones!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "You are proof that evolution \n can go in reverse.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Your village just called. \n They are missing an idiot. ");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The opening string is identical to Communication13's but is a separate literal, so editing
	/// one leaves the other unchanged.
	/// </summary>
	public IEnumerator Communication14 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "I crush your bones!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Anything else... \n Anything?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "I miss the other guy, \n at least he could put \n two sentences together.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	public IEnumerator Communication15 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "I crush your bones! \n I crush your bones!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Honestly, \n is that all I am going \n to get?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		// Written at 93.2 s. The panel shows it from 93.3 s to 98.3 s.
		PlayerPrefs.SetString ("communication", "PANIC! \n You are a ledgend!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// The speaker order is reversed from Communication15: texturePosition6 opens and
	/// texturePosition2 replies. Because both holds are still 4 s, the timing is unchanged.
	/// </summary>
	public IEnumerator Communication16 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Please say something \n else!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "I am going to \n SMASH SMASH!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Not the sharpest tool in \n the shed.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout and timing as Communication13. The closing text is written at 93.2 s and the
	/// panel is gone at 98.3 s.
	/// </summary>
	public IEnumerator Communication17 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "All your base are \n belong to me!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Ha ha ha. \n I am not even going \n to comment on this one!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Booya!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	public IEnumerator Communication18 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Sorry. \n All your base are \n belong to US!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "There we go. \n Bring on the pain!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "I am just too good.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// texturePosition6 opens and texturePosition2 replies, as in Communication16, with two 4 s
	/// holds and the 83.5 s wait.
	/// </summary>
	public IEnumerator Communication19 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Come on, I need more!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Me no sound like yoda, \n do I?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "NEXT!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// texturePosition2 opens and texturePosition6 replies and closes. With two 4 s holds the
	/// closing line is written at 93.2 s.
	/// </summary>
	public IEnumerator Communication20 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "If this do not work, \n I kill you myself!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "See you later.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Time for that 1 on 1 \n battle!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// Only the opening exchange is scripted, about 9.7 s in total.
	/// </summary>
	public IEnumerator Communication21 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "I now crush you!!!");

		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition2, 0);

		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);

		PlayerPrefs.SetString ("communication", "Just You and Me. \n LETS GO!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		// The panel leaves at 9.7 s and the coroutine ends there, with the reply's text still in
		// the key.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// Four opening lines from three portraits: texturePosition6, 5, 3 and then 6 again. Each line
	/// still follows the write, wait 0.1 s, show, hold, hide beat.
	/// </summary>
	public IEnumerator Communication22 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "There is nothing that can \n stop me, NOTHING!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// texturePosition6 speaks first here, before the two portraits that this routine
		// introduces.
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "Jack! HELP!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// First use of texturePosition5. The text is written at 5.6 s and the panel shows from 5.7
		// s to 9.7 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition5, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I have something of \n yours PANIC! \n Ha Haaaaaaa!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// First use of texturePosition3. The text is written at 10.2 s and the panel shows from
		// 10.3 s to 14.3 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "KAYLA!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		// The 2 s hold on this fourth line ends the opening at 16.9 s. The text was written at
		// 14.8 s and shown from 14.9 s.
		yield return new WaitForSeconds(2f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// The opening takes 16.9 s (three 4 s holds, one 2 s hold and the gaps). Adding 74.5 gives
		// 91.4 s for the closing line, so a shorter wait is needed to offset the extra lines.
		yield return new WaitForSeconds(74.5f);
		
		PlayerPrefs.SetString ("communication", "I will find you \n Kayla.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		// The closing panel shows from 91.5 s to 96.5 s, 2 s earlier than in the routines that end
		// their opening at 9.7 s.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// texturePosition3 opens and texturePosition6 replies, both for 4 s, and the closing line
	/// comes from texturePosition6 at 93.2 s. Communication24 to Communication27 repeat this layout
	/// with different strings.
	/// </summary>
	public IEnumerator Communication23 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "You will never make it \n through my elite forces.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I will not rest until \n Kayla is safe!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Victory! \n You are going to pay!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout as Communication23. The opening ends at 9.7 s, the closing text is written
	/// at 93.2 s, and the panel leaves at 98.3 s.
	/// </summary>
	public IEnumerator Communication24 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Ooooh, Still alive? \n Oh Kayla says hi. \n Ha Haaaaaa!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "Get your socks ready, \n because I am about to \n knock them off.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "With every victory, You \n get closer to \n a world of pain!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);

	}

	/// <summary>
	/// The same layout and timing as Communication23, with only the strings changed.
	/// </summary>
	public IEnumerator Communication25 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Getting Tired.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I'll sleep when \n I'm dead. ");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "I can't die. It would \n ruin my image.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout and timing as Communication23: two 4 s holds, an 83.5 s wait, and a 5 s
	/// closing line.
	/// </summary>
	public IEnumerator Communication26 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "I have destroyed all \n power ups, enjoy.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I love a good \n challenge!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Ha Ha, I don't need \n big guns!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}

	/// <summary>
	/// The same layout and timing as Communication23. The closing text is written at 93.2 s.
	/// </summary>
	public IEnumerator Communication27 () {

		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Survive this and face me! \n  I dare you!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I am coming for you \n Kayla!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(83.5f);
		
		PlayerPrefs.SetString ("communication", "Here I come!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// Two lines only. The panel is hidden after about 9.7 s, and there is no closing line.
	/// </summary>
	public IEnumerator Communication28 () {
		
		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Time to DIE!!! \n Just hold on Kayla!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// The speaker order is reversed from Communication23 to Communication27: texturePosition6
		// opens and texturePosition3 replies.
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "I am far superior, \n you have no chance! \n Kayla will suffer for \n your ignorance! ");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition3, 0);
		
		yield return new WaitForSeconds(4f);
		// The panel leaves at 9.7 s. No line follows, so the key keeps the reply's text.
		transform.localPosition = new Vector3(18f,1f,13f);
		
	}
	
	/// <summary>
	/// Three opening lines end at 14.3 s. Adding 79.4 gives 93.7 s for the closing line.
	/// </summary>
	public IEnumerator Communication29 () {
		
		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Im free!!! \n How can I repay you \n Panic? ");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// texturePosition5 opens, shown from 1.1 s to 5.1 s, before texturePosition6 replies from
		// 5.7 s to 9.7 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition5, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "How about dinner?");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "Enough!!! \n Face this onslaught while \n I prepare the mother ship.");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// First use of texturePosition4. The text is written at 10.2 s and the panel shows from
		// 10.3 s to 14.3 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(79.4f);
		
		PlayerPrefs.SetString ("communication", "The ship is ready. \n Time to meet your maker!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// The closing line reuses texturePosition4, the same portrait as the third line. It shows
		// from 93.8 s to 98.8 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
		
		yield return new WaitForSeconds(5f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		
	}
	
	/// <summary>
	/// Only the opening exchange is scripted. The trailing 0.5 s wait adds no visible step after
	/// the panel is hidden.
	/// </summary>
	public IEnumerator Communication30 () {
		
		yield return new WaitForSeconds(1f);
		
		PlayerPrefs.SetString ("communication", "Surrender or die Panic!!!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		// texturePosition4 opens and texturePosition6 replies. Both holds are 4 s, so the panel
		// leaves at 9.7 s.
		renderer.material.mainTextureOffset = new Vector2(texturePosition4, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		yield return new WaitForSeconds(0.5f);
		
		PlayerPrefs.SetString ("communication", "Surrender!?! \n Ha Ha Haaaaa!");
		
		yield return new WaitForSeconds(0.1f);
		transform.localPosition = new Vector3(0.24f,1f,13f);
		renderer.material.mainTextureOffset = new Vector2(texturePosition6, 0);
		
		yield return new WaitForSeconds(4f);
		transform.localPosition = new Vector3(18f,1f,13f);
		
		// The coroutine ends at 10.2 s, with the reply's text left in the key.
		yield return new WaitForSeconds(0.5f);
		
		
	}
	
	/// <summary>
	/// Start calls Communication31 through Communication37 for counts 30 to 36. As written they
	/// start no dialogue.
	/// </summary>
	public void Communication31 () {
		
	}
	
	/// <summary>
	/// Reached for count 31. The body is empty, so neither the panel nor the "communication" key
	/// changes.
	/// </summary>
	public void Communication32 () {
		
	}
	
	/// <summary>
	/// Reached for count 32. Nothing runs, so the panel keeps its scene position.
	/// </summary>
	public void Communication33 () {
		
	}
	
	/// <summary>
	/// Reached for count 33. With no body, no text is written and no portrait is selected.
	/// </summary>
	public void Communication34 () {
		
	}
	
	/// <summary>
	/// Reached for count 34. Because this is a void method, adding timed steps would need an
	/// IEnumerator return type and a StartCoroutine call in Start.
	/// </summary>
	public void Communication35 () {
		
	}
	
	/// <summary>
	/// Reached for count 35. Nothing is written or moved.
	/// </summary>
	public void Communication36 () {
		
	}
	
	/// <summary>
	/// Reached for count 36, the highest count Start handles. The body is empty.
	/// </summary>
	public void Communication37 () {
		
	}
	
}
