using UnityEngine;

public class Move_Cible_Canette : MonoBehaviour {
public bool goRight = false;
	public bool goLeft = false;
	public int startMove; // THE SENS OF ROTATION LEFT OR RIGHT 
	public float speed = 5; // SPEED OF ROTATION

	public int nbofTimeLevelisPlayed; // the number of time we play this level, init at 0
	// Use this for initialization

	void Start () {
	// GET THE SPEED FROM KEY WE BIGGER THE SPEED FROM THE NB OF TIME PLAYED
	if(PlayerPrefs.HasKey("playtimeLevelCan")){ // WE TEST FOR SEE IF THE KEY EXIST
			nbofTimeLevelisPlayed = PlayerPrefs.GetInt("playtimeLevelCan"); // WE RETRIEVING THE KEY WORLD
		}else nbofTimeLevelisPlayed = 0;
		// Each stored play adds one unit per second to the target speed.
		speed  += nbofTimeLevelisPlayed;


	// EVERY SCENE WE ROUND THE DIRECTION OF CIBLE
	startMove = Random.Range(0 , 2); // WHERE 0 MEAN GO RIGHT, 1 MEAN GO LEFT

			
			if(startMove == 0) {
				transform.position = new Vector3(-8 , transform.position.y , transform.position.z);
				goRight = true;
			}
			if (startMove == 1){
				transform.position = new Vector3(8 , transform.position.y , transform.position.z);
				goLeft = true;
			}
		

		
	
			

	}


	// Update is called once per frame
	void Update () {
		//TO MAKE ROTATE FROM RANDOME FIRST
			if(goRight == true){ // TO GO RIGHT
				goLeft = false;
				
				
				transform.Translate(Vector3.right * speed * Time.deltaTime);
				
			}
			
			if(goLeft == true ){ //TO GO LEFT
				goRight = false;
				
				
				transform.Translate(Vector3.left * speed * Time.deltaTime);
			}
		

		//LIMIT POSITION
			transform.position = new Vector3( Mathf.Clamp(transform.position.x, -9 , 9) , transform.position.y , transform.position.z);
			
			// The target turns round at plus or minus 8, inside the clamp.
			if(transform.position.x <= -8){
				goRight = true;
				goLeft = false;
			}
		
		
			if (transform.position.x >= 8){
				goLeft = true;
				goRight = false;
			}

		
	
	}
}
