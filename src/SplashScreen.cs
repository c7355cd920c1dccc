using UnityEngine;

public class SplashScreen : MonoBehaviour {
	public UnityEngine.UI.Image fade;
	public UnityEngine.UI.Image ng;
	public float tps;
	public UnityEngine.UI.Image ggj;

	// Use this for initialization
	void Start () {

		//INIT ALL BLACK
		Color fadeColor = fade.color;
		fadeColor.a = 1;
		fade.color = fadeColor;
		Color ngColor = ng.color;
		ngColor.a = 0;
		ng.color = ngColor;
		Color ggjColor = ggj.color;
		ggjColor.a = 0;
		ggj.color = ggjColor;


	}
	
	// Update is called once per frame
	void Update () {


		// The timeline runs two seconds per step: fade in, show, hide, show, hide, then load at
		// 10.
		tps += 1 * Time.deltaTime;


		//FIRST FADE
		if(tps <= 2){
		Color c = fade.color;
		// One alpha unit per second across a two second window goes below 0 and Unity clamps it
		// when drawing.
		c.a = fade.color.a - 1*Time.deltaTime;
		fade.color = c;
		}


		//SHOW NG
		if(tps > 2 && tps <= 4){
			Color c = ng.color;
			c.a = ng.color.a + 1*Time.deltaTime;
			ng.color = c;
		}
		//FADE NG
		if(tps > 4 && tps <= 6){
			Color c = ng.color;
			c.a = ng.color.a - 1*Time.deltaTime;
			ng.color = c;
						}

		//SHOW GGJ
		if(tps > 6 && tps <= 8){
			Color c = ggj.color;
			c.a = ggj.color.a + 1*Time.deltaTime;
			ggj.color = c;
						}
		//FADE GGJ
		if(tps > 8 && tps <= 10){
			Color c = ggj.color;
			c.a = ggj.color.a - 1*Time.deltaTime;
			ggj.color = c;
						}



		//WHEN END LOAD SCENE
		if(tps >10){
			Application.LoadLevel(1);
		}


	}
}
