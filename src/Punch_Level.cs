using UnityEngine;
using System.Collections;

public class Punch_Level : MonoBehaviour {
	public float sec = 10; // THE TIME GIVEN
	public int count = 0; // THE NUMBER OF MOUSECLIC
	public float tps;
	public UnityEngine.UI.Text txt; //DISPLAY TIMER AND NUMBER MOUSECLIC
	public float showTxt; // SHOW THE INTEGER IN IHM

	public UnityEngine.UI.Text txtEndLevel;
	public GameObject sac;
	public Animator sacAnimator;
	public float force = 0;
	public bool balance = false;

	public bool changeScene;
	public float tpsChangeScene = 0; // THE TIME TO CHANGE SCENE


	public UnityEngine.UI.Text Txtscore; // PHYSICAL INTERFACE



	public  AudioSource sfxHit ;
	public  AudioSource sfxWin ;
	public  AudioSource sfxLose ;
	public int nbOfSfx;

	// Use this for initialization
	void Start () {
		txtEndLevel.text = string.Empty; //NO WRITE ON FIRST
	}
	
	// Update is called once per frame
	void Update () {
		tps += 1 * Time.deltaTime; // COUNTING
		sec -= 1 * Time.deltaTime; // DECREMENTING TIMER

		if(sec <= 0){ // IF 0
			sec = 0; // NO NEGATIVE
			changeScene = true; // THE END OF TPS CHANGE SCEN
		}

		//CONVERT TO INT IN % 1 TO WITHOUT COMMA
		showTxt = sec - sec % 1;



		txt.text = "Time : " + showTxt + " Count Tap : " + count; // LIVE TIMER

		// Taps stop at the displayed zero, which comes up to a second before sec reaches 0.
		if(showTxt > 0){ // WHEN TIMER IF SUP 0 CLIC ALLOW

						if(Input.GetMouseButtonDown(0)){ // WHEN USER CLIC THE BOXING BALL

					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray , out hit) && hit.collider.gameObject.tag == "sac" ){
							 sfxHit.Play();
							balance = true; // allow to start coroutine (sac bounce)
							count++; // NB MOUSECLIC
						((Score)Txtscore.GetComponent(typeof(Score))).score += 1; // PASS THE SCORE TO THIS

					}

		
				}




		}else{ // IF TIMER FINISH SO SHOW MESSAGE

				// OPTION AS FOLLOW
				if(count <= 0){ // IF 0 CLIC
					txtEndLevel.color = Color.red;
					txtEndLevel.text = "You haven't tap the punching ball";
					// nbOfSfx is never reset, so the end sound plays only once per scene.
					for( ;  nbOfSfx < 1; nbOfSfx++ )
					 sfxLose.Play();
				}

				if(count > 0 && count < 10){ // BAD SCORE
					txtEndLevel.color = Color.red;
					txtEndLevel.text = "bad";
					for( ;  nbOfSfx < 1; nbOfSfx++ )
					 sfxLose.Play();
				}
				if(count >= 10 && count < 20){ // GOOD SCORE
					txtEndLevel.color = Color.green;
					txtEndLevel.text = "good";
					for( ;  nbOfSfx < 1; nbOfSfx++ )
					   sfxWin.Play();
				}
				if(count >= 20 && count < 30){ // FANTASTIC
					txtEndLevel.color = Color.green;
					txtEndLevel.text = "fantastic";
					for( ;  nbOfSfx < 1; nbOfSfx++ )
					   sfxWin.Play();
				}
				if(count >= 30){ // INCREDIBLE
					txtEndLevel.color = Color.yellow;
					txtEndLevel.text = "incredible";
					for( ;  nbOfSfx < 1; nbOfSfx++ )
						   sfxWin.Play();
				}




		}


				// UPDATE E ONLY IF TOUCH
				if(balance == true){
					// A new coroutine starts on each frame while balance is true, until the first
					// one clears it.
					StartCoroutine(Balance());

				}







		//CHANGE SCENE
				if(changeScene == true){
					tpsChangeScene += 1 * Time.deltaTime;

			//WHEN SCENE CHANGE WE SAVE DATA
			PlayerPrefs.SetInt("score" , ((Score)Txtscore.GetComponent(typeof(Score))).score);
			PlayerPrefs.Save();

					if(tpsChangeScene >= 2){
						Application.LoadLevel(2);
					}
				}




	}



		// ANIMATION
		IEnumerator Balance(){

			sacAnimator.SetBool("hit" , true);
			yield return new WaitForSeconds(0.25f);
			sacAnimator.SetBool("hit" ,  false);
			balance = false;
		}

}
