using UnityEngine;

public class Credit : MonoBehaviour {
	public float tps;
	public bool quit;

	public  AudioSource sfx;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//WHEN USER PUSH THE SCREEN
		if(Input.anyKey && !quit){
			quit = true; // WE GO THE EXITED PART
			sfx.Play(); // WHEN USER CLIC THEN SFX PLAY

		}

		//WE EXITED AND WE WAIT A FEW SEC FOR ALLOW THE SOUND TO PLAY
		if(quit == true){
			tps += 1 * Time.deltaTime;
			// The wait is tied to the clip length, so sfx needs a clip assigned or this line
			// throws.
			if(tps >= sfx.clip.length){ // WHEN MUSIC IS FINISH
				Application.LoadLevel(1);
			}

		}

	}
}
