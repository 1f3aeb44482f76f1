using UnityEngine;

public class OpenFeintController : MonoBehaviour {
	
	private const string appName = "Galactic Striker";
	
	// Enter the key and secret associated with  your application here.
	// You can find these values on the OpenFeint developer dashboard
	private const string key = "YOUR_OPENFEINT_KEY";
	private const string secret = "YOUR_OPENFEINT_SECRET";

	// The developers ID
	private const string id = "YOUR_OPENFEINT_APP_ID";
	
	private static OpenFeintFacade openFeint;
	// This is a pattern that is used a lot in Unity and in OpenFeintScripting in particular
	// (see the uses below). It creates a variable (called a singleton) that is accessible from
	// any of this objects methods.
	
	static OpenFeintController instance = null;
	
	//Awake is always called at the very beginning when you run your game. You usually put stuff like
	// setting up variables in your this class and other initialization stuff in here.
	
	void Awake()
	{
		// if this object's instance variable has not been set yet, then we set it as a reference to this
		// object. This is the same as creating a singleton.
		if (instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			// Duplicates from reloaded scenes remove their entire GameObject, so only the first
			// controller and its facade remain.
			Destroy(this.gameObject);
		}

	}

	void Start () {
		// The facade must exist before Init and before any static method here, because they all
		// use it without a null check.
		openFeint = new OpenFeintFacade();
		Init();
	}
	
	void Update(){
		// Sets the flag on every frame while logged in; nothing here ever resets it to 0.
		if (openFeint.isUserLoggedIn()){
			PlayerPrefs.SetInt("buttonsOnOff", 1);
		}
			
	}

	void OnGUI () {
		// The label shows the status only while GUI.enabled is false; otherwise it reads
		// "Initialize OpenFeint".
		if (GUI.Button(new Rect (10000, 10000, 300, 80), !GUI.enabled ? (openFeint.isUserLoggedIn() ? "OpenFeint Initialized" : (openFeint.isInitialized() ? "Initializing..." : "Error: Provide OpenFeint login data")) : "Initialize OpenFeint")) {
			openFeint.Init(appName, key, secret, id, 1);
		}
		
		if(GUI.Button(new Rect(1000, 11000, 300, 80), "Open OpenFeint Dashboard")) {
			openFeint.OpenDashboard();
		}
		
		if(GUI.Button(new Rect(1000, 21000, 300, 80), "In Game Notification")) {
			openFeint.InGameNotification("Notification", string.Empty);
		}
			
		if(GUI.Button(new Rect(41000, 1000, 300, 80), "Open OpenFeint Leaderboard")) {
			openFeint.LaunchDashboardWithLeaderboardID("1091187");
		}		
		
		if(GUI.Button(new Rect(41000, 11000, 300, 80), "Open OpenFeint Leaderboards")) {
			openFeint.LaunchLeaderboards();
		}
		
		if(GUI.Button(new Rect(41000, 21000, 300, 80), "Open OpenFeint Achievements")) {
			openFeint.LaunchAchievements();
		}
		
		if(GUI.Button(new Rect(41000, 31000, 300, 80), "UnlockAchievement")) {
			openFeint.UnlockAchievement(1053142);
		}			
		
		if(GUI.Button(new Rect(1000, 31000, 300, 80), "GetHighScores")) {
			// get the score (it is a map)
			AndroidJavaObject zScoreMap = openFeint.GetHighScoresFromLeaderBoardId("696166");
			
			if(zScoreMap != null) {
				// see how many score maps we have (each highscore in a list is a map
				int lScoreMapsCount = zScoreMap.Call<int>("size");
				
				// Guards the get(0) call, which would fail on an empty list; entry 0 is taken as
				// the top score.
				if(lScoreMapsCount > 0) {
					// get the first highscore from the list
					AndroidJavaObject lFirstScoreMap = zScoreMap.Call<AndroidJavaObject>("get", 0);
					
					// get the highscore value from the first highscore map
					long lTopScore = lFirstScoreMap.Get<long>("score");
					openFeint.InGameNotification("Highest score:" + lTopScore, string.Empty);
				}
			}
		}						

		if(GUI.Button(new Rect(1000, 41000, 300, 80), "IsAchievementUnlocked")) {
			// get bool whether or not achievement is unlocked
			openFeint.InGameNotification("Achievement 915212 unlocked " + openFeint.IsAchievementUnlocked("915212"), string.Empty);
		}		
						
		if(GUI.Button(new Rect(41000, 41000, 300, 80), "GetAchievements")) {
			// get all the awards list (it's a map)
			AndroidJavaObject zAwards = openFeint.GetAchievements();
			
			if(zAwards != null) {
				// see how many awards we have
				int lAwardsCount = zAwards.Call<int>("size");
				
				int lLockedAwards = 0;
				int lUnlockedAwards = 0;
				
				// Each entry adds to exactly one count, so locked plus unlocked always equals
				// lAwardsCount.
				for(int i = 0; i < lAwardsCount; i++) {
					AndroidJavaObject lCurrAward = zAwards.Call<AndroidJavaObject>("get", i);
					
					// if award is unlocked, increase unlocked count, otherwise increase locked count
					bool lIsUnlocked = lCurrAward.Get<bool>("isUnlocked");
					if(lIsUnlocked == true) {
						++lUnlockedAwards;
					}
					else {
						++lLockedAwards;
					}
				}
				
				openFeint.InGameNotification("You have " + lLockedAwards + " locked and " + lUnlockedAwards + " unlocked achivements", string.Empty);
			}
		}			
	}
	
	public static void Init () {
		// Skipped in the editor and when already logged in or initialized, so repeated calls do
		// not run Init again.
		if (!Application.isEditor&& !openFeint.isUserLoggedIn() && !openFeint.isInitialized()) {
				Debug.Log ( "---- INIT OpenFeint ----");

				openFeint.Init(appName, key, secret, id, 1);
				
		}
	}
	
	public static void ReportScore (int score, string leaderboard) {
		Debug.Log ("working");
		// In the editor, or when no user is logged in, the score is dropped rather than kept for
		// later.
		if (!Application.isEditor && openFeint.isUserLoggedIn()) {
			openFeint.SubmitScore(leaderboard, score);
		}
	}
	
	public static void ViewDashboard() {
		if (!Application.isEditor) {
			openFeint.OpenDashboard();
		}
	}
}
