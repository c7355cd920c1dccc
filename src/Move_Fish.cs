using UnityEngine;

public class Move_Fish : MonoBehaviour {

	public Transform[] target;
	public float distance;
	public int currentTarget = 0;
	public float speed = 0;
	public Quaternion pathPosition;

	public GameObject path;

	//FOR POINT INVINCIBLE
	public GameObject hamecon; // OBJECT
	public float distToHamecon;
	public UnityEngine.UI.Text TheText;

	public UnityEngine.UI.Text loseText;

	public bool win; // WE CATCH IN OTHER SCRIPT

	public bool lose;

	public bool push;

	public UnityEngine.UI.Text Objscore; // FOR THIS SCRPT

	public int incScore;

	public int playtimeLevelFish; // KEY

	// Use this for initialization
	void Start () {

		// GET THE TIME OF PLAYED IN ALL THE LEVEL
		if(PlayerPrefs.HasKey("playtimeLevelFish")){ // WE TEST FOR SEE IF THE KEY EXIST
			playtimeLevelFish = PlayerPrefs.GetInt("playtimeLevelFish"); // WE RETRIEVING THE KEY WORLD
		}else playtimeLevelFish = 0;
		
		path = GameObject.Find("Path");



		int i;
			i = path.transform.childCount; // GET THE NUMER OF CHILD
			target = new Transform [i];
			for(int c = 0 ; c < i ; c++){
				target[c] = path.transform.GetChild(c);
			}

		TheText.text = string.Empty; // FOR NOT WIRTING ON SCREEN FROM  THE START


		// INITIALISE SPEED FROM THE RECORD OF PLAYTIME LEVEL FISH
		speed = speed + playtimeLevelFish;

	}
	
	// Update is called once per frame
	void    Update (){


		transform.Translate(Vector3.forward * speed * Time.deltaTime);

		
		// Squared distance skips the square root, so the limit of 3 below means about 1.7 units.
		distance = Vector3.SqrMagnitude(target[currentTarget].position - transform.position); // UPDATE THE CHANGE
		
		if(gameObject.name == "DUCK-slow" ){ // AS FOLLOW
			// The caps hold per duck name, so a high stored play count cannot push past 30, 32 or
			// 36.
			if(speed >= 30){ // SPEED MAX
				speed = 30;
			}
		}
		
		if(gameObject.name == "DUCK-medium" ){ // AS FOLLOW
			if(speed >= 32){ // SPEED MAX
				speed = 32;
			}
		}
		
		if(gameObject.name == "DUCK-fast" ){ // AS FOLLOW
			if(speed >= 36){ // SPEED MAX
				speed = 36;
			}
		}
		
		//FOR THE CHANGE OF TARGET

		if(distance <= 3){ // CHANGE DIRECTION WHEN TRUE
			currentTarget +=1; // THE FISH CAN SWITCH THE TARGET ON PATH WHEN HE CATCH IT
		}
		
		// Wrapping after the increment keeps the index in range before it is used below.
		if (currentTarget >= target.Length){ // WE CAN TURN ON THE PATH LOOP
			currentTarget = 0;
		}
		
	
		((SmoothLookAt)GetComponent(typeof(SmoothLookAt))).target = target[currentTarget];

		distToHamecon = Vector3.SqrMagnitude(hamecon.transform.position - transform.position); //DISTANCE BETWEEN
		// This is a squared distance as well, about 1.7 units.
		if(distToHamecon   <= 3) { // IF THE DISTANCE BETWEEN THE OBJ IS CTAHC THE FISH[] WE CAN WIN
				push = true;
				TheText.text = "Push !!";

			// WE TAKE THE ID FOR LATER FOR OTHER SCRIPT TO CALC THE SCORE
			if(TheText.name == "Text-D1")((Fish_Rule)Camera.main.GetComponent(typeof(Fish_Rule))).id = 1;
			if(TheText.name == "Text-D2")((Fish_Rule)Camera.main.GetComponent(typeof(Fish_Rule))).id = 2;
			if(TheText.name == "Text-D3")((Fish_Rule)Camera.main.GetComponent(typeof(Fish_Rule))).id = 3;

		}else{
			push = false;
			TheText.text = string.Empty; // WE WRITE ON SCREEN FOR SEE THE BUTTON O IS INDICATE
		}




	}
}
