/*
 * While its renderer is visible, enables its collider, and when exactly one touch lands on it,
 * restores normal time scale, hides the ad banner and loads scene 1.
 */
using UnityEngine;

public class regScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(renderer.enabled) {
			collider2D.enabled = true;
			if(Input.touchCount == 1) {
				Vector3 touchPos1 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touch = new Vector2(touchPos1.x, touchPos1.y);
				if(collider2D == Physics2D.OverlapPoint(touch)) {
					Time.timeScale = 1;
					AdMobAndroid.hideBanner (true);
					Application.LoadLevel(1);
				}
				
			}	
		}	
	}
}
