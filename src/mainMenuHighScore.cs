using UnityEngine;

public class mainMenuHighScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Gives 0 when no high score has been saved yet.
		highScore = PlayerPrefs.GetInt ("HighScore");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private int highScore;
	public GUIStyle myGUIStyle;
	
	
	void OnGUI() {

		GUI.skin.label.fontSize = 50;
// X is about 1% of the width (1000 px gives 9.9); y sits at 80% height.
GUI.Label(new Rect(Screen.width-Screen.width/1.01f,Screen.height-Screen.height/5 , Screen.width, Screen.height/10), "HIGH SCORE: " +  highScore);

	}
}
