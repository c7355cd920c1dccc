using UnityEngine;

public class Fish_Rule : MonoBehaviour {

	public bool win; // USER WIN
	public bool lose; // USER LOSE

	public GameObject[] ducks; // TAKE ALL ARRAY
	public int id;

	public UnityEngine.UI.Text txtWin;

	public UnityEngine.UI.Text loseText; // IF LOSE
	public UnityEngine.UI.Text score;

	public bool changeScene; // WE CAN CHANGE
	public float tps;

	public  AudioSource sfxWin ;
	public  AudioSource sfxLose ;
	public  AudioSource sfxTouch ;

	public int nbOfTimeIsPlayed; // THE NUMBER OF TIME WE PLAY THIS LEVEL ( INIT AT 0)


	// Use this for initialization
	void Start () {

		// GET THE TIME OF PLAYED IN ALL THE LEVEL
		if(PlayerPrefs.HasKey("playtimeLevelFish")){ // WE TEST FOR SEE IF THE KEY EXIST
			nbOfTimeIsPlayed = PlayerPrefs.GetInt("playtimeLevelFish"); // WE RETRIEVING THE KEY WORLD
		}else nbOfTimeIsPlayed = 0;

		loseText.text = string.Empty; // AT THE BEGINNING NOTHING IS WRITE FOR THE LOSERS
		txtWin.text = string.Empty;
		print (PlayerPrefs.HasKey("playtimeLevelFish"));
	}
	
	// Update is called once per frame
	void Update () {

		//CHECK UP IF WE CLIC ON THE GOOD BALLOON
			if(id == 1 || id == 2 || id == 3){ // IF IT'S WIN WE CALC THE SCORE
				// Any click while id is 1 to 3 counts as a win, wherever on screen it lands.
				if(Input.GetMouseButtonUp(0) && !changeScene){
					win = true;
					 sfxWin.Play();
					sfxTouch.Play();

					nbOfTimeIsPlayed ++; //WE COMPOSE THE TIME
				}
			}else if(id == 0) // IF BAD ID
						if(Input.GetMouseButtonUp(0) && !changeScene){ // LOSE
							lose = true;
							 sfxLose.Play();
							sfxTouch.Play();
							nbOfTimeIsPlayed ++;//WE COMPOSE THE TIME

						}




		if(win == true){ //WIN MEAN WE GO TO ONE OF OUR STATUT
			lose = false;
			if(Input.GetMouseButtonUp(0) && !changeScene){ // WHEN USER CLIK / TOUCH AFTER SMRT DUCK


				txtWin.text = "you win";
				// SCORE CALC 
				switch(id){
					case 1:
				((Score)score.GetComponent(typeof(Score))).score += 10;
					break;
					case 2:
				((Score)score.GetComponent(typeof(Score))).score += 20;
					break;
					case 3:
				((Score)score.GetComponent(typeof(Score))).score += 30;
					break;
				}

				changeScene = true;

			}
		
		
		}

		if(lose == true){ // IF WE LOSE
			loseText.color = Color.red; // WRITE TO USER 
			loseText.text = " You lose !!";
			changeScene = true;
		}
		if(changeScene == true){

			tps += 1 * Time.deltaTime;
			// The save runs on every frame that falls in the 2 to 2.2 second window.
			if(tps >= 2 && tps < 2.2f){ // SAVE DATA HERE
 
				PlayerPrefs.SetInt("score" , ((Score)score.GetComponent(typeof(Score))).score);
				PlayerPrefs.SetInt("playtimeLevelFish" , nbOfTimeIsPlayed); // THE NUMBER OF TIME WE PLAY THIS LEVEL
				PlayerPrefs.Save();
			}


			// The load happens only after the save window has passed.
			if(tps > 2.2f){
				Application.LoadLevel(4);
			}
			
		}
	}
}
