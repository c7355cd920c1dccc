using UnityEngine;

public class Score : MonoBehaviour {

	public int score = 0;
	// Use this for initialization
	void Start () {
		// SAVE GET SCORE FROM KEY 
		if(PlayerPrefs.HasKey("score"))score = PlayerPrefs.GetInt("score");
	}
	
	// Update is called once per frame
	void  Update (){

		// TXT OBJCET DISPLAY
		((UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text))).text = "Score : " + score;
	}
}
