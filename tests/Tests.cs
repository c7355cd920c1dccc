using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests {
	// Loads a scene of the start with nothing stored.
	static void Start (int level){
		PlayerPrefs.DeleteAll();
		// A test that quits leaves Engine.quit set, and while it is set Player.Run's wait loop
		// stops at once and Main's read loop ends.
		Engine.quit = false;
		Scenes.Register();
		Engine.Load(level);
	}

	static string Play (params string[] commands){
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string command in commands)Player.Run(command);
		return output.ToString();
	}

	static T Find<T> (){
		return Engine.All<T>().First();
	}

	static Text Text (string name){
		return (Text)GameObject.Find(name).GetComponent(typeof(Text));
	}

	static void FramesWhile (Func<bool> condition){
		// Capped at 1200 frames of 1/60 s, which is 20 seconds, so a condition that never turns
		// false cannot hang the test.
		for(int frame = 0; frame < 1200 && condition(); frame++)Engine.Frame(1f / 60);
	}

	[Fact]
	public void SplashFadesNgThenGgjAndLoadsTheMenuAfterTenSeconds (){
		Start(0);
		Play("wait 4");
		SplashScreen splash = Find<SplashScreen>();
		Assert.True(splash.fade.color.a <= 0 && splash.ng.color.a > 1.9f && splash.ggj.color.a == 0);
		Play("wait 4");
		Assert.True(splash.ng.color.a < 0.1f && splash.ggj.color.a > 1.9f);
		// wait rounds seconds × 60 to whole frames: 4 + 4 + 1.9 s is 240 + 240 + 114 = 594 frames,
		// still the splash; the next 0.2 s brings it to 606 frames, past 10 s.
		Play("wait 1.9");
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("SelectRandomScene", 2, 5)]
	[InlineData("GoToCredits", 6, 6)]
	[InlineData("SelectMyScene", 1, 1)]
	public void MenuClearsItsFadeAndEachButtonFadesToBlackBeforeItsScene (string button, int lowest, int highest){
		Start(1);
		Play("wait 1.1");
		Menu menu = Find<Menu>();
		Assert.True(menu.fade.color.a <= 0);
		// Instantiate names each copy of the off-scene fireWorks object with (Clone) appended.
		Assert.Equal(3, Engine.objects.Count(o => o.name == "fireWorks(Clone)"));
		Play("button " + button, "wait 0.5");
		Assert.Equal(1, Application.loadedLevel);
		Play("wait 0.7");
		Assert.InRange(Application.loadedLevel, lowest, highest);
	}

	[Fact]
	public void MenuRenitSpeedGameDeletesEveryStoredKey (){
		Start(1);
		PlayerPrefs.SetInt("score", 40);
		PlayerPrefs.SetInt("playtimeLevelCan", 2);
		Play("button RenitSpeedGame");
		Assert.False(PlayerPrefs.HasKey("score") || PlayerPrefs.HasKey("playtimeLevelCan"));
	}

	[Fact]
	public void CreditsWaitForAKeyThenTheClipBeforeTheMenu (){
		Start(6);
		Play("wait 5");
		Assert.Equal(6, Application.loadedLevel);
		// KeyCode here has only None and Escape, so "Space" fails to parse and leaves the key
		// None; only anyKey is set for that frame.
		Assert.Contains("sound sfx", Play("key Space", "wait 2.9"));
		Assert.Equal(6, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(4, false)]
	[InlineData(1, true)]
	public void EscapeLeavesAGameForTheMenuAndQuitsFromTheMenu (int level, bool quits){
		Start(level);
		Play("key Escape");
		// The level is 1 either way: Escape in a game loads the menu, and in the menu the level
		// stays 1 while quit is set.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(quits, Engine.quit);
	}

	[Fact]
	public void CasinoClickStopsTheDiceJudgesThemAndLoadsTheDucks (){
		Start(2);
		Play("wait 0.5");
		casino_Rule rule = Find<casino_Rule>();
		foreach(GameObject die in rule.de){
			Casino_De de = (Casino_De)die.GetComponent(typeof(Casino_De));
			Assert.Equal(de.speed * 0.5f, de.degree, 1f);
		}
		Play("click 0 0", "wait 1");
		Assert.InRange(rule.caseOfEndLevel, 1, 3);
		// The array maps the case to points: 1 gives 50, 2 gives 15 and 3 gives 0; slot 0 is never
		// read, since the case is asserted to be 1 to 3.
		Assert.Equal(new[] { 0, 50, 15, 0 }[rule.caseOfEndLevel], PlayerPrefs.GetInt("score"));
		Play("wait 1.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("playtimeLevelCasino"));
	}

	[Theory]
	[InlineData(45, 45, 45, 1, 50)]
	[InlineData(45, 100, 45, 2, 15)]
	[InlineData(45, 100, 200, 3, 0)]
	public void CasinoScoresThreeTwoOrNoSameSigns (int degree0, int degree1, int degree2, int expectedCase, int points){
		Start(2);
		Play("wait 0.1");
		casino_Rule rule = Find<casino_Rule>();
		int[] degrees = { degree0, degree1, degree2 };
		for(int i = 0; i < 3; i++){
			Casino_De de = (Casino_De)rule.de[i].GetComponent(typeof(Casino_De));
			// Setting degree and stop directly skips the click, so the test fixes which signs
			// match.
			de.degree = degrees[i];
			de.stop = true;
		}
		Play("wait 0.1");
		Assert.Equal(expectedCase, rule.caseOfEndLevel);
		Assert.Equal(points, ((Score)rule.txtScore.GetComponent(typeof(Score))).score);
	}

	[Fact]
	public void DuckAtTheHookWinsItsPointsOnAClickAndTheCansFollow (){
		Start(3);
		Fish_Rule rule = Find<Fish_Rule>();
		// Frames run until rule.id becomes nonzero; the test then expects that duck's own text,
		// Text-D plus the id, to read "Push !!".
		FramesWhile(() => rule.id == 0);
		int id = rule.id;
		Assert.Equal("Push !!", Text("Text-D" + id).text);
		Play("click 0 0");
		Assert.Equal("you win", rule.txtWin.text);
		Play("wait 0.5", "click 0 0", "wait 1.6");
		Assert.Equal(id * 10, PlayerPrefs.GetInt("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("playtimeLevelFish"));
		Play("wait 0.2");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void PathGizmosLinkEachWaypointToTheNext (){
		Start(3);
		Play("wait 0.1");
		string[] lines = Play("gizmos").Split('\n', StringSplitOptions.RemoveEmptyEntries);
		// Five waypoints give four lines, Waypoint0 to Waypoint1 through Waypoint3 to Waypoint4,
		// with none back to the first.
		Assert.Equal(4, lines.Length);
		Assert.Equal("line (-20.00, 0.00, 10.00) (0.00, 0.00, 10.00)", lines[0]);
		Assert.Equal("line (20.00, 0.00, -10.00) (-20.00, 0.00, -10.00)", lines[3]);
	}

	[Fact]
	public void DucksClickBeforeAnyCameNearLoses (){
		Start(3);
		Play("click 0 0");
		Fish_Rule rule = Find<Fish_Rule>();
		Assert.Equal(" You lose !!", rule.loseText.text);
		Assert.Equal(Color.red, rule.loseText.color);
		Assert.Equal(string.Empty, rule.txtWin.text);
	}

	[Fact]
	public void DucksSpeedsAreCappedByName (){
		Start(3);
		PlayerPrefs.SetInt("playtimeLevelFish", 100);
		// Loading again rebuilds the scene with the stored count already set.
		Engine.Load(3);
		Play("wait 0.1");
		Assert.Equal(new float[] { 30, 32, 36 }, Engine.All<Move_Fish>().Select(d => d.speed));
	}

	[Fact]
	public void CanHitWinsStoresTheScoreAndLoadsThePunchingBag (){
		Start(4);
		Play("wait 0.1");
		Transform cible = GameObject.Find("cible").transform;
		// Waits for the target to come within 0.2 of x = 0, in line with the can, before shooting.
		FramesWhile(() => Math.Abs(cible.position.x) > 0.2f);
		Play("click 0 0", "wait 1.5");
		Assert.Equal("You Win !!", Text("TextEndLevel").text);
		Assert.Equal(10, PlayerPrefs.GetInt("score"));
		Assert.Null(GameObject.Find("ball(Clone)"));
		Play("wait 2");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("playtimeLevelCan"));
	}

	[Fact]
	public void CanMissHitsTheWallAndLoses (){
		Start(4);
		Play("wait 0.1");
		Transform cible = GameObject.Find("cible").transform;
		// At 4 or more from x = 0, the target is far outside the can's half-width of 0.5, so the
		// shot ends on the wall.
		FramesWhile(() => Math.Abs(cible.position.x) < 4);
		Play("click 0 0", "wait 1.5");
		Assert.Equal("You Lose !!", Text("TextEndLevel").text);
		Assert.False(PlayerPrefs.HasKey("score"));
		Assert.Null(GameObject.Find("ball(Clone)"));
	}

	[Fact]
	public void PunchCountsTapsOnTheBagOnlyAndEndsByTheCount (){
		Start(5);
		// The two clicks at x = 0 meet the bag's box; the one at x = 6 misses it, so count is 2.
		Play("click 0 0", "click 0 0", "click 6 0");
		Punch_Level punch = Find<Punch_Level>();
		Assert.Equal(2, punch.count);
		Assert.True(punch.sacAnimator.parameters["hit"]);
		Play("wait 0.3");
		Assert.False(punch.sacAnimator.parameters["hit"]);
		Play("wait 10");
		Assert.Equal("bad", punch.txtEndLevel.text);
		Assert.Equal(2, PlayerPrefs.GetInt("score"));
		Play("wait 2");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(0, "You haven't tap the punching ball")]
	[InlineData(5, "bad")]
	[InlineData(15, "good")]
	[InlineData(25, "fantastic")]
	[InlineData(35, "incredible")]
	public void PunchEndTextByCount (int count, string text){
		Start(5);
		// Setting count before the first frame lets each threshold's text be checked without any
		// clicks.
		Find<Punch_Level>().count = count;
		Play("wait 9.5");
		Assert.Equal(text, Find<Punch_Level>().txtEndLevel.text);
	}

	[Fact]
	public void PunchCountdownTakesTenSeconds (){
		Start(5);
		// 9.9 s is 594 frames, short of 10 s; the further 0.2 s makes 606 frames, past it.
		Play("wait 9.9");
		Punch_Level punch = Find<Punch_Level>();
		Assert.False(punch.changeScene);
		Play("wait 0.2");
		Assert.True(punch.changeScene);
	}
}
