/*
 * Runs the main menu's start button. On load it applies the saved mute setting, sets up banner
 * ads, analytics, game-services sign-in and Facebook, and finds the menu objects by name. Each
 * frame it checks whether the first touch is on this object's 2D collider. While pressed the
 * button shrinks, and on release it unlocks an achievement, hides the banner and loads scene 1.
 */
using UnityEngine;

public class playGame : MonoBehaviour
{
	public bool posted;

	public GameObject box;
	public GameObject dev;
	public GameObject devFB;
	public GameObject reg;
	public GameObject facebook;

	public bool touch;
	public int volume;
	public int purchased;
	public int playsLeft;


	// Use this for initialization
	void Start ()

	{
		// A missing key reads as 0, so sound is on by default; values other than 0 or 1 leave the
		// listener volume as it was.
		volume = PlayerPrefs.GetInt ("Volume");

		if (volume == 0) {
			AudioListener.volume = 1f;
		}

		if (volume == 1) {
			AudioListener.volume = 0f;
		}


		AdMobAndroid.init ("YOUR_ADMOB_AD_UNIT_ID");
		
		AdMobAndroid.createBanner ("YOUR_ADMOB_AD_UNIT_ID", AdMobAndroidAd.SmartBannerPortrait, AdMobAdPlacement.BottomCenter);


		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen ("Main Menu");
		}

		PlayGameServices.setWelcomeBackToastSettings (GPGToastPlacement.BOTTOM, 50);
		PlayGameServices.setAchievementToastSettings (GPGToastPlacement.BOTTOM, 50);
		PlayGameServices.authenticate ();

		collider2D.enabled = true;

		touch = false;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		
		//facebook setup
	
		FacebookAndroid.init(true);

		Time.timeScale = 1f;

		box = GameObject.Find ("box");

		dev = GameObject.Find ("dev");

		devFB = GameObject.Find ("devFB");

		reg = GameObject.Find ("reg");

		facebook = GameObject.Find ("facebook");

		purchased = PlayerPrefs.GetInt ("Purchased");
	
	
	}
	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount > 0) {		
			
			Touch touch1 = Input.GetTouch (0);
			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			// Only touch index 0 is tested, and a Moved phase leaves the scale unchanged.
			if (collider2D == Physics2D.OverlapPoint (touchPos)) {

				
				if (touch1.phase == TouchPhase.Began)
				{
					
					transform.localScale = new Vector3 (.7f, .7f, 1);
				}
				
				if (touch1.phase == TouchPhase.Stationary)
				{
					transform.localScale = new  Vector3 (.7f, .7f, 1);
				}
				
				if (touch1.phase == TouchPhase.Ended)
				{

					// On release the button goes back to 0.8 scale, and the banner is hidden
					// before the scene change.
					transform.localScale = new  Vector3 (.8f, .8f, 1);
					PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
					AdMobAndroid.hideBanner(true);
					Application.LoadLevel (1);

			
				}
				
				
			}
		} 
	}

}
