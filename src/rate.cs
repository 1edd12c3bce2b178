/*
 * Shows a rate button until the player has tapped it once. Start hides the renderer when the saved
 * "Player" value is nonzero. While the button is visible, Update shrinks it under the first touch,
 * and on release opens a store page, unlocks an achievement and saves 1.
 */
using UnityEngine;

public class rate : MonoBehaviour {
	public int rated;
	// Use this for initialization
	void Start () {
		rated = PlayerPrefs.GetInt("Player");
		if(rated == 0) { 

		} else {
			renderer.enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if(renderer.enabled) {
			if(Input.touchCount > 0) {
				Touch touch1 = Input.GetTouch(0);
				Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touch = new Vector2(touchPos.x, touchPos.y);
				if(collider2D == Physics2D.OverlapPoint(touch)) {	
					if(touch1.phase == TouchPhase.Began) {
						transform.localScale = new Vector3(0.6f , 0.6f , 1);
					}	
					if(touch1.phase == TouchPhase.Stationary) {
						transform.localScale = new Vector3(0.6f , 0.6f , 1);
					}
					if(touch1.phase == TouchPhase.Ended) {
						transform.localScale = new Vector3(0.7f , 0.75f , 1);
						Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trafficcrasher&hl=en");
						PlayGameServices.unlockAchievement("ACHIEVEMENT_ID_PLACEHOLDER" , true);
						// The button stays visible for the rest of this session; only the next
						// Start reads this value and hides it.
						PlayerPrefs.SetInt("Player" , 1);
					}	
				}
				
			}	
		}	
	}

}
