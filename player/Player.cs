// The start: it does the engine's part. It loads scene 0, or the build index given, and runs frames of 1/60 s
// by the commands that it reads from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	const float frame = 1f / 60;

	public static void Main (string[] args){
		Scenes.Register();
		Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)Run(line);
		// Unity writes the stored prefs when the game ends.
		PlayerPrefs.Save();
	}

	public static void Run (string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(words.FirstOrDefault()){
			case "wait":
				for(int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Engine.quit; i--)Engine.Frame(frame);
				break;
			case "click":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				Input.mouseButtonDown = Input.mouseButtonUp = Input.anyKey = true;
				Engine.Frame(frame);
				Input.mouseButtonDown = Input.mouseButtonUp = Input.anyKey = false;
				break;
			case "key":
				Enum.TryParse(words[1], out Input.key);
				Input.anyKey = true;
				Engine.Frame(frame);
				Input.key = KeyCode.None;
				Input.anyKey = false;
				break;
			case "button":
				// As Unity's UI calls the menu's method that the button names.
				foreach(Menu menu in Engine.All<Menu>().ToList())typeof(Menu).GetMethod(words[1]).Invoke(menu, null);
				break;
			case "gizmos":
				Engine.DrawGizmos();
				break;
			case "show":
				foreach(GameObject gameObject in Engine.objects)Console.WriteLine(Show(gameObject));
				break;
		}
	}

	static float Number (string word){
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static string Show (GameObject gameObject){
		string line = gameObject.name + " " + gameObject.transform.position + " " + gameObject.transform.rotation;
		Text text = (Text)gameObject.GetComponent(typeof(Text));
		Image image = (Image)gameObject.GetComponent(typeof(Image));
		Animator animator = (Animator)gameObject.GetComponent(typeof(Animator));
		if(text != null)line += " text \"" + text.text + "\"";
		if(image != null)line += " alpha " + image.color.a.ToString("F2", CultureInfo.InvariantCulture);
		if(animator != null)line += string.Concat(animator.parameters.Select(p => " " + p.Key + "=" + p.Value));
		return line;
	}
}
