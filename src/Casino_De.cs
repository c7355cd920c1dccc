using UnityEngine;
 
public class Casino_De : MonoBehaviour {
	public float speed = 0;
	public bool stop = false;
	public float degree = 0;
	public int newDegree = 0;
	public  AudioSource sfx ;

	public int nbOfTimeLevelCasinoIsPlayed = 0; //the number of time the player is playing this level
	// Use this for initialization
	void  Start (){
		// INITIALIZE EACH DICE WITH ITS OWN START VALUE
		if(gameObject.name == "de0"){
			newDegree = 0;
		}
		if(gameObject.name == "de1"){
			newDegree = 1;
		}
		if (gameObject.name == "de2"){
			newDegree = 2;
		}

		//START WITH THE LAST WE PLAY SPEED DICE
		if(PlayerPrefs.HasKey("playtimeLevelCasino")){ // WE TEST FOR SEE IF THE KEY EXIST
			nbOfTimeLevelCasinoIsPlayed = PlayerPrefs.GetInt("playtimeLevelCasino"); // WE RETRIEVING THE KEY WORLD
		}else nbOfTimeLevelCasinoIsPlayed = 0;
		// Each stored play of this level adds one to the spin speed, so with a stored count of 3
		// and an inspector speed of 90 the dice turns at 93 degrees per second.
		speed = speed + nbOfTimeLevelCasinoIsPlayed;

	
	}
	
	// Update is called once per frame
	void  Update (){

		if(!stop){ // MEAN THAT WE ROTATE

			transform.Rotate(Vector3.right * speed * Time.deltaTime);
			degree = degree + speed * Time.deltaTime;
			if (degree > 360)degree = 0;
		}

		if(stop == true){ // FOR THE INTERPOLATION OF ROTATION 
			//PUT THE DICE ON THE HIGHER SIDE 
			if(degree > 0 && degree <= 90)newDegree = 180;
			if(degree > 90 && degree <= 180)newDegree = 270;
			if(degree > 180 && degree <= 270)newDegree = 360;
			if(degree > 270 && degree <= 360)newDegree = 90;

			// Lerp with a factor of deltaTime eases the dice toward the target and only closes in
			// on it, it never lands exactly.
			transform.rotation = Quaternion.Lerp(transform.rotation , Quaternion.Euler(newDegree , 0 , 0) , 1*Time.deltaTime);
		}
	
	
		// The click is checked after the stop test, so the settling rotation begins on the next
		// frame.
		if(Input.GetMouseButtonUp(0) && !stop){
			stop = true;
			sfx.Play(); // WHEN USER CLIC THEN SFX PLAY
		}
	}
}
