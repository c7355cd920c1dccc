using UnityEngine;

public class Create_ball_canette : MonoBehaviour {
	public Vector3 lookPosition;
	public float speed;
	public GameObject ball;
	public GameObject cloneBall;
	public GameObject cible; 
	public bool changeScene;
	public float tps;

	public  AudioSource sfxExplose ;

	public int nbofTimeLevelisPlayed; // the number of time we play this level, init at 0

	void Start() { 
		// SAVE AND GIVE TO THE PLAYER THE RIGHT SPEED
		// TEST IF KEY EXIST
		if(PlayerPrefs.HasKey("playtimeLevelCan")){ // WE TEST FOR SEE IF THE KEY EXIST
			// The same key is read by Move_Cible_Canette, which turns it into target speed.
			nbofTimeLevelisPlayed = PlayerPrefs.GetInt("playtimeLevelCan"); // WE RETRIEVING THE KEY WORLD
		}else nbofTimeLevelisPlayed = 0;

	}

	// Update is called once per frame
	void  Update (){

	if(Input.GetMouseButtonDown(0)){
            cloneBall = (GameObject)Instantiate(ball , new Vector3 (cible.transform.position.x , cible.transform.position.y , -9 ) , Quaternion.identity);
		 sfxExplose.Play(); // WHEN USER CLIC THEN SFX PLAY
		}



		if(changeScene == true){

			// The timer only starts once a ball sets changeScene from its collision handler.
			tps += 1 * Time.deltaTime; // WE SPEND 2SEC BEFORE CHANGE SCENE 
			if(tps >= 2 ){

				//BEFORE WE LEAVE THE SCENE WE UPDATE THE NEW KEY FOR DEFINE THE NEW SPEED
				nbofTimeLevelisPlayed ++;

				// The count goes up by one only once tps reaches 2, just before the scene load.
				PlayerPrefs.SetInt("playtimeLevelCan" , nbofTimeLevelisPlayed );
				PlayerPrefs.Save();


				Application.LoadLevel(5);
			}

		}

		
	}

}
