using UnityEngine;

public class Menu : MonoBehaviour {

	public bool launchGame; // IF TRUE LAUNCH OUR HOME LEVEL SETTINGS
	public bool launchRdm; // IF TRUE LAUNCH RDM LEVEL
	public bool launchCredit; // IF TRUE MEAN WE START CREDITS 
	public UnityEngine.UI.Button button; // FOR ANIMATION OF BUTTON
	public UnityEngine.UI.Image fade;
	public GameObject fireWorks; //FOR PARTICULE PREFAB
	public int i; // FOR CONDITION


	public float tps; // CHRONO
	public Transform placeOfFireWorks; // OBJECT PLACE OF FIREWORKS PREFAB
	public  AudioSource sfxSelect;
	public  AudioSource sfxExplose ;

	void Update () {


			tps += 1 * Time.deltaTime; // COUNTING
		// i is reset twice a second, which lets the loop below spawn one firework each half
		// second.
		if(tps >= 0.5f){ // EVERYTIME STOP AFTER VERY FEW SECS
			tps = 0;
			i = 0;
		}


		//FADE FOR THE BEGGINING
		if(launchGame == false && launchRdm == false && launchCredit == false) // WHEN WE DONT PRESS BUTTON LAUNCH AND LACUNCHED
			if(fade.color.a > 0)FadeOut(); // THIS IS USING FOR START FADE



		if(launchGame == true && launchRdm == false && launchCredit == false) { // IF BUTTON 1 PUSH MEAN WE RETURN FOR OUR OPTION HOME

			if(fade.color.a < 1){
				FadeIn();

			}
			// Only the random and credits paths load a scene; this path just prints once faded in.
			if(fade.color.a >= 1){
				print ("launch my Level");

			}
		}

		if(launchRdm == true && launchGame == false && launchCredit == false) { // IF BUTTON 2 PUSH MEAN WE GO LONCH RDM
			if(fade.color.a < 1){
							FadeIn();
						}
			if(fade.color.a >= 1){
				print (" launch rdm level");
				// Unity's int Random.Range leaves out the upper bound, so this picks build index
				// 2, 3, 4 or 5.
				int rdmScene = Random.Range(2,6); // Randome SCENE IN SCENE MENU WE HAVE BUILD SCENE NUMBER WITH RANGE (NB OF SCENE YOU WANT)

					Application.LoadLevel(rdmScene); //LOADLEVEL
				}
		}


		if(launchCredit == true && launchRdm == false && launchGame == false) { // IF BUTTON 3 PUSH MEAN WE GO TO CREDIT
			if(fade.color.a < 1){
				FadeIn();
			}
			if(fade.color.a >= 1){

				Application.LoadLevel(6); //LOADEVEL CREDIT

			}

		}

			//PARTICULE BURN INFINITE ON EXIT BUTTON
				for( ;  i < 1; i++ ) // TO INFINITE BUT PAUSE A FEW SEC BECAUSE TPS < 0.5
			Instantiate(fireWorks , placeOfFireWorks.position , Quaternion.identity);






	}

	public virtual void FadeOut (){
		Color c = fade.color;
		// Alpha drops by one per second, so a full fade takes about one second.
		c.a = fade.color.a - 1*Time.deltaTime;
		fade.color = c;
	}
	public virtual void FadeIn (){
		Color c = fade.color;
		c.a = fade.color.a + 1*Time.deltaTime;
		fade.color = c;
	}



	public virtual void SelectRandomScene (){
		launchRdm = true;
		 sfxSelect.Play();
		print("rdm");
		
		
	}
	
	public virtual void SelectMyScene (){
		launchGame = true;
		 sfxSelect.Play();
		print ("select");
		

		
		

	}
	
	public virtual void GoToCredits (){

		launchCredit = true;
		 sfxSelect.Play();
		print ("credit");
		


	}

	public virtual void RenitSpeedGame (){ // WHEN WE WANT RENITIALISE THE GAAME IN HOME MENU
		// This wipes every stored key, score and play counts alike, so all games go back to base
		// speed.
		PlayerPrefs.DeleteAll();
		sfxSelect.Play();
		
	}





}
