using UnityEngine;

public class mainSceneSelect : MonoBehaviour
{

	// Use this for initialization
	void Start ()

	{

	}
	// Update is called once per frame
	void Update ()
	{
		// Only a single-finger touch while the button is visible counts.
		if(renderer.enabled && Input.touchCount == 1)
		{			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);

			if (collider2D == Physics2D.OverlapPoint (touchPos))
			{
				AdMobAndroid.hideBanner(true);
				// Time scale carries over between scenes, so it is reset to 1 first.
				Time.timeScale = 1f;
				Application.LoadLevel (1);
			}
			
		}
	}
	

}
