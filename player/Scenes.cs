// The scenes of the game by build index, built in code with only the objects, names and inspector values
// that the scripts need. Screen and world units are one: the camera stands at z = -10 and looks along z.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene method builds straight into Engine.objects, which every GameObject constructor joins
/// and which Engine.Load clears beforehand.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Keys are the build indices that Engine.Load and Application.LoadLevel take; registering
	/// again overwrites the same seven entries.
	/// </summary>
	public static void Register (){
		Engine.scenes[0] = SplashScene;
		Engine.scenes[1] = MenuScene;
		Engine.scenes[2] = CasinoScene;
		Engine.scenes[3] = FishScene;
		Engine.scenes[4] = CanScene;
		Engine.scenes[5] = PunchScene;
		Engine.scenes[6] = CreditsScene;
	}

	/// <summary>
	/// Its x and y are also the click point whose camera ray meets it, since rays leave the camera
	/// straight along z.
	/// </summary>
	static GameObject Make (string name, float x, float y, float z){
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	static T Add<T> (string name) where T : Component, new(){
		return new GameObject(name).AddComponent<T>();
	}

	// An object that is made but not put into the scene.
	static GameObject Prefab (string name){
		GameObject prefab = new GameObject(name);
		// The constructor has already listed it in the scene; removing it keeps it, and any
		// components added to it later, out of Start, Update, physics and GameObject.Find.
		// Instantiate can still copy it.
		Engine.objects.Remove(prefab);
		return prefab;
	}

	static GameObject MainCamera (){
		// At z = -10 with the identity rotation, the camera looks toward +z, through everything
		// built at greater z.
		GameObject camera = Make("Main Camera", 0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<escape>();
		return camera;
	}

	static Image Picture (string name, float r, float g, float b){
		Image image = Add<Image>(name);
		image.color = new Color(r, g, b, 1);
		return image;
	}

	static Text ScoreText (){
		Text text = Add<Text>("TextScore");
		// Score shares the Text's object, so GetComponent(typeof(Score)) on the text finds it.
		text.gameObject.AddComponent<Score>();
		return text;
	}

	static void SplashScene (){
		MainCamera();
		SplashScreen splash = Add<SplashScreen>("SplashScreen");
		splash.fade = Picture("fade", 0, 0, 0);
		splash.ng = Picture("ng", 1, 1, 1);
		splash.ggj = Picture("ggj", 1, 1, 1);
	}

	static void MenuScene (){
		MainCamera();
		Menu menu = Add<Menu>("Menu");
		menu.fade = Picture("fade", 0, 0, 0);
		menu.fireWorks = Prefab("fireWorks");
		menu.placeOfFireWorks = Make("placeOfFireWorks", 0, -3, 0).transform;
		menu.sfxSelect = Add<AudioSource>("sfxSelect");
	}

	static void CasinoScene (){
		MainCamera();
		casino_Rule rule = Add<casino_Rule>("Rule");
		rule.resultDe = new int[3];
		rule.txt = Add<Text>("Text");
		rule.txtScore = ScoreText();
		rule.win = Add<AudioSource>("win");
		rule.lose = Add<AudioSource>("lose");
		rule.de = new GameObject[3];
		for(int i = 0; i < 3; i++){
			// 100, 145 and 190 degrees a second: 1, 2 and 3 degrees a frame once cast to int.
			Casino_De de = Make("de" + i, 2 * i - 2, 0, 0).AddComponent<Casino_De>();
			de.speed = 100 + 45 * i;
			de.sfx = de.gameObject.AddComponent<AudioSource>();
			rule.de[i] = de.gameObject;
		}
	}

	static void FishScene (){
		Fish_Rule rule = MainCamera().AddComponent<Fish_Rule>();
		rule.txtWin = Add<Text>("TextWin");
		rule.loseText = Add<Text>("TextLose");
		rule.score = ScoreText();
		rule.sfxWin = Add<AudioSource>("sfxWin");
		rule.sfxLose = Add<AudioSource>("sfxLose");
		rule.sfxTouch = Add<AudioSource>("sfxTouch");
		// A loop of five waypoints, the hook on the second; the ducks start on its last side, facing the first.
		GameObject path = new GameObject("Path");
		path.AddComponent<DebugPath>();
		float[] points = { -20, 10, 0, 10, 20, 10, 20, -10, -20, -10 };
		// Pairs in points are x and z, with y = 0: i = 3 reads points[6] and points[7], giving
		// (20, 0, -10). GetChild follows this order of adding.
		for(int i = 0; i < 5; i++)Make("Waypoint" + i, points[2 * i], 0, points[2 * i + 1]).transform.SetParent(path.transform);
		GameObject hamecon = Make("hamecon", 0, 0, 10);
		string[] names = { "DUCK-slow", "DUCK-medium", "DUCK-fast" };
		rule.ducks = new GameObject[3];
		for(int i = 0; i < 3; i++){
			// The ducks stand at z = 0, -4 and -8 on x = -20, with speeds 10, 12 and 14; their
			// texts are Text-D1 to Text-D3, one above the loop index.
			Move_Fish duck = Make(names[i], -20, 0, -4 * i).AddComponent<Move_Fish>();
			duck.speed = 10 + 2 * i;
			duck.hamecon = hamecon;
			duck.TheText = Add<Text>("Text-D" + (i + 1));
			duck.loseText = rule.loseText;
			duck.gameObject.AddComponent<SmoothLookAt>();
			rule.ducks[i] = duck.gameObject;
		}
	}

	static void CanScene (){
		Create_ball_canette shooter = MainCamera().AddComponent<Create_ball_canette>();
		// Its Rigidbody needs its own BoxCollider, as Physics.Step tests the body's own box
		// against the others.
		shooter.ball = Prefab("ball");
		shooter.ball.AddComponent<ball_canette>();
		shooter.ball.AddComponent<Rigidbody>();
		shooter.ball.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		shooter.cible = Make("cible", 0, 0, -5);
		shooter.cible.AddComponent<Move_Cible_Canette>();
		shooter.sfxExplose = Add<AudioSource>("sfxExplose");
		Make("Canette", 0, 0, 0).AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		// Lying behind the can, this 30 by 20 wall takes the rays that miss the can's 1 by 2 box.
		Make("wall", 0, 0, 2).AddComponent<BoxCollider>().size = new Vector3(30, 20, 1);
		Add<Text>("TextEndLevel");
		ScoreText();
		Add<AudioSource>("impact");
		Add<AudioSource>("win");
		Add<AudioSource>("lose");
	}

	static void PunchScene (){
		MainCamera();
		GameObject sac = Make("sac", 0, 0, 0);
		sac.tag = "sac";
		// The 2-wide box spans x from -1 to 1, so a click at x = 0 hits it and one at x = 6 does
		// not.
		sac.AddComponent<BoxCollider>().size = new Vector3(2, 4, 2);
		Punch_Level punch = Add<Punch_Level>("Punch");
		punch.txt = Add<Text>("Text");
		punch.txtEndLevel = Add<Text>("TextEndLevel");
		punch.sac = sac;
		punch.sacAnimator = sac.AddComponent<Animator>();
		punch.Txtscore = ScoreText();
		punch.sfxHit = Add<AudioSource>("sfxHit");
		punch.sfxWin = Add<AudioSource>("sfxWin");
		punch.sfxLose = Add<AudioSource>("sfxLose");
	}

	static void CreditsScene (){
		MainCamera();
		Credit credit = Add<Credit>("Credit");
		credit.sfx = Add<AudioSource>("sfx");
		credit.sfx.clip = new AudioClip { length = 3 };
	}
}
