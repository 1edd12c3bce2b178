/*
 * Toggles game sound when a touch starts on its collider, switching AudioListener volume between 0
 * and 1 and showing the matching sprite.
 */
using UnityEngine;

public class volumeScript : MonoBehaviour {

	private SpriteRenderer myRenderer;
	public Sprite volumeEnabled;
	public Sprite mute;
	public bool volume=true;

	void Start () {
		myRenderer=gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Checking only the Began phase makes each tap toggle once rather than every frame the
		// finger stays down.
		if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began) {
			Vector3 touchPos1 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touch = new Vector2(touchPos1.x, touchPos1.y);
			if(collider2D == Physics2D.OverlapPoint(touch)) {
				if(volume) {
					AudioListener.volume=0.0f;
					volume=false;
					myRenderer.sprite=mute;
				} else {
					AudioListener.volume=1.0f;
					volume=true;
					myRenderer.sprite=volumeEnabled;
				}
			}
			
		}	
	}
}
