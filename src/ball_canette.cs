/*
 * The ball pushes itself forward every frame, and on its first collision it scores or reports a
 * loss, tells Create_ball_canette on the main camera to change scene, and destroys itself.
 */
using UnityEngine;

public class ball_canette : MonoBehaviour {

	public float force = 10;
	public UnityEngine.UI.Text txtEndLevel;

	public UnityEngine.UI.Text txtScore;
	public int score = 0;

	public AudioSource impact;
	public AudioSource  win;
	public AudioSource  lose;


	
	void Start () {


		// Each lookup uses an exact scene object name; if no object has that name, GameObject.Find
		// returns null and the GetComponent call throws.
		txtEndLevel = ((UnityEngine.UI.Text)GameObject.Find("TextEndLevel").GetComponent(typeof(UnityEngine.UI.Text)));
		txtScore = ((UnityEngine.UI.Text)GameObject.Find("TextScore").GetComponent(typeof(UnityEngine.UI.Text)));

		impact = ((AudioSource)GameObject.Find("impact").GetComponent(typeof(AudioSource)));
		win = ((AudioSource)GameObject.Find("win").GetComponent(typeof(AudioSource)));
		lose = ((AudioSource)GameObject.Find("lose").GetComponent(typeof(AudioSource)));
		
		
		
	}
	
	//UPDATE IS CALLED ONCE PER FRAME
	void   Update (){
		// The impulse is scaled by deltaTime, so at 60 fps with force 10 each frame adds about
		// 0.17 along the ball's local forward axis.
		GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * force * Time.deltaTime , ForceMode.Impulse);
	}
	
	
	void  OnCollisionEnter ( Collision collision  ){



		//PLAY SFX IMPACT
		impact.Play();




		//GET SCORE IF MATCH CAN
		if(collision.gameObject.name == "Canette"){
			((Score)txtScore.GetComponent(typeof(Score))).score += 10;
			// This writes the "score" key that Score.Start reads back in the next scene.
			PlayerPrefs.SetInt("score" , ((Score)txtScore.GetComponent(typeof(Score))).score);
			txtEndLevel.color = Color.green;
			txtEndLevel.text = "You Win !!";

			//PLAY WIN
			win.Play();
			PlayerPrefs.Save();
		}else{
			txtEndLevel.enabled = true;
			txtEndLevel.color = Color.red;
			txtEndLevel.text = "You Lose !!";

			//play lose 
			lose.Play();

		}

		((Create_ball_canette)Camera.main.GetComponent(typeof(Create_ball_canette))).changeScene = true;
		
		// Once the ball is destroyed it gets no further collision callbacks.
		Destroy(gameObject); // BALL DESTRUCTION
	
	}





}
