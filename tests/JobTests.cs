/*
 * Drives whole player tasks through Play's helpers: each test loads a scene, sends the same typed
 * commands that Game.Command takes, and checks positions, shown renderers, texts, PlayerPrefs and
 * the lines kept in Said. Several tests read or set static state such as Score.gameover,
 * SounsState.hit and Time.timeScale, which outlives scene loads. One theory runs Game.Main itself
 * on a console fed from a string.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, typed as a player would.</summary>
public class JobTests : Play
{
	[Fact]
	public void HighScoreTableOpensWithTheSeededEntriesAndBackCloses()
	{
		Load("Menu");
		Do("tap HighScore");
		// The table sends the menu buttons up to y 30, 35 and 40, beyond what a camera of size 10
		// at y 0 shows (y from -10 to 10), while Back comes down from its built y of 30.
		Assert.Equal(new float[] { 30, 35, 40 }, new[] { At("Start").y, At("HighScore").y, At("Quit").y });
		Assert.True(Shown("Back"));
		Assert.Equal(-2.5f, At("Back").y);
		for (int i = 1; i <= 5; i++)
		{
			Assert.True(Shown("name" + i));
			Assert.Equal(i + ". AAA   0", Text("name" + i));
		}
		Do("tap Back");
		Assert.Equal(new float[] { 7, 4, 1 }, new[] { At("Start").y, At("HighScore").y, At("Quit").y });
		Assert.False(Shown("Back"));
		Assert.DoesNotContain(Enumerable.Range(1, 5), i => Shown("name" + i));
	}

	[Fact]
	public void AFlagChosenAfterStartDressesTheDudeInLevel1()
	{
		Load("Menu");
		// Point aims at an object by name whatever its renderer shows, so this tap reaches the
		// still hidden flag; nothing may start from it before Start.
		Do("tap vlag5");
		Assert.DoesNotContain("scene: Level1", Said);
		Do("tap Start");
		Assert.All(Enumerable.Range(1, 16), i => Assert.True(Shown("vlag" + i)));
		Assert.True(Shown("countrytext"));
		Assert.False(Shown("Start"));
		Do("tap vlag5");
		Assert.Contains("scene: Level1", Said);
		// Play's constructor zeroes Player.vlag, so the dress here comes from this test's own flag
		// 5.
		Assert.Equal("land5", Find("Dude").renderer.material.name);
	}

	[Theory]
	[InlineData("tap Quit")]
	[InlineData("key escape")]
	public void QuitOrEscapeEndsTheProgram(string command)
	{
		Load("Menu");
		Do(command);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ATapKicksWithTheTrapAnimationAndTheTrapComesBack()
	{
		Load("Level1");
		var materials = Find("Dudebeen").renderer;
		// A press sends only the button going down, which moves DudeTrap 2.8 to the right, from
		// -12.3 to -9.5.
		Do("press Plane");
		Assert.Equal(-9.5f, At("DudeTrap").x);
		// Twelve one-frame waits, with the leg's material read after each; twelve frames at
		// Time.deltaTime 1/60 span 0.2 s.
		var seen = Enumerable.Range(0, 12).Select(_ => { Do("wait"); return materials.material.name; }).ToList();
		Assert.Equal(new[] { "trap2", "trap3", "trap1" }, seen.Distinct());
		// trap2 for 0.05 s and trap3 for 0.1 s, at 60 frames a second
		Assert.Equal(3, seen.Count(name => name == "trap2"));
		Assert.True(seen.Count(name => name == "trap3") >= 6);
		Assert.Equal(-12.3f, At("DudeTrap").x);
	}

	[Fact]
	public void BallsFallInWavesUntilGameOver()
	{
		Load("Level1");
		// Balls counts only clones: BuildLevel1 takes the three ball prefabs out of the scene, so
		// the first wave is one instantiated ball.
		var first = Assert.Single(Balls());
		Assert.Equal(new Vector3(-9, 15, 0), first.transform.position);
		ScoreFirstBall();
		Do("wait 10");
		Assert.Empty(Balls());
		Do("wait 8");
		var second = Assert.Single(Balls());
		Assert.Equal(-9, second.transform.position.x);
		Do("wait 300");
		Assert.True(Score.gameover);
		Assert.Single(Balls());
	}

	[Fact]
	public void AKickedBallScoresAndAMissedOneEndsTheGame()
	{
		StartGame();
		ScoreFirstBall();
		Assert.Contains("sound: Sound1 plays", Said);
		Assert.Equal("Score 1", Text("Score"));
		Assert.Empty(Balls());
		Do("wait 200");
		Assert.True(Score.gameover);
		Assert.Contains("sound: Sound5 plays", Said);
		var frozen = Assert.Single(Balls()).transform.position;
		Do("wait 5");
		Assert.Equal(frozen, Assert.Single(Balls()).transform.position);
	}

	[Theory]
	[InlineData("Pause")]
	[InlineData("Resume")]
	public void PauseStopsTimeAndShowsTheMenuUntilResumed(string back)
	{
		Load("Level1");
		Do("tap Pause");
		// Time.deltaTime is timeScale / 60, so at 0 every move scaled by it is 0 and the ball
		// checked below stays put.
		Assert.Equal(0, Time.timeScale);
		// The pause items come from z 10 to z -5; Raycast takes the box whose near face lies first
		// along +z, so there they sit before the Plane at z -1.
		Assert.All(new[] { "Resume", "Quit", "Geluid" }, name => Assert.True(Shown(name) && At(name).z == -5));
		Assert.Contains("sound: Sound2 plays", Said);
		var held = Balls()[0].transform.position;
		Do("wait 10");
		Assert.Equal(held, Balls()[0].transform.position);
		Do("tap " + back, "wait");
		Assert.Equal(1, Time.timeScale);
		Assert.All(new[] { "Resume", "Quit", "Geluid" }, name => Assert.True(!Shown(name) && At(name).z == 10));
		Assert.Contains("sound: Sound3 plays", Said);
		Score.gameover = true;
		Do("tap Pause");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheSoundSwitchStopsMusicAndEffectsAndHoldsIntoTheMenu()
	{
		Load("Level1");
		// Play's constructor sets geluidaan to 0, sound on; Geluid switches it to 1 and its
		// picture to geluid2.
		Do("tap Pause", "tap Geluid", "wait");
		Assert.Equal(1, PlayerPrefs.GetInt("geluidaan"));
		Assert.Equal("geluid2", Find("Geluid").renderer.material.name);
		Assert.Contains("sound: Sound4 stops", Said);
		Do("tap Pause", "wait");
		Assert.DoesNotContain("Sound3", Said);
		Do("tap Pause", "tap Quit", "tap HighScore");
		Assert.DoesNotContain("sound: Menu plays", Said);
		// PlayerPrefs last for the whole run, so a fresh Level1 still starts with the sound off
		// until Geluid is tapped again.
		Load("Level1");
		Do("tap Pause", "tap Geluid", "wait");
		Assert.Equal(0, PlayerPrefs.GetInt("geluidaan"));
		Assert.Equal("geluid", Find("Geluid").renderer.material.name);
		Assert.EndsWith("sound: Sound4 plays", Said.Trim());
	}

	[Fact]
	public void RestartPlaysAnewAndQuitGoesToTheMenu()
	{
		Load("Level1");
		Do("wait 60");
		Assert.True(Score.gameover);
		Assert.True(Shown("Restart") && Shown("Quit"));
		Do("tap Restart", "wait");
		Assert.False(Score.gameover);
		Assert.Equal("Score 0", Text("Score"));
		Do("tap Pause", "tap Quit");
		Assert.EndsWith("scene: Menu", Said.Trim());
	}

	[Fact]
	public void ATableScoreTakesANameIntoTheMenusTable()
	{
		StartGame();
		ScoreFirstBall();
		Do("wait 200");
		Assert.Equal("1st", Text("place"));
		Assert.Equal("Best 1", Text("highScoreText"));
		Assert.Equal("Score 1", Text("currentScoreText"));
		Assert.True(Shown("Skip") && Shown("place"));
		Assert.False(Shown("Restart"));
		Assert.Equal("Enter name", Assert.Single(Engine.buttons).text);
		// Game.Centre turns the GUI y, measured from the top, into pixels from the bottom: a
		// 100-high box at y 0 on a 1080 screen is tapped at y 1030, which GUI.Button turns back
		// into 50, inside it.
		TapButton();
		Do("type Ann");
		Assert.True(Shown("Restart") && Shown("Quit"));
		Do("tap Quit", "tap HighScore");
		Assert.Equal("1. Ann   1", Text("name1"));
		Assert.Equal("2. AAA   0", Text("name2"));
	}

	[Fact]
	public void SkipClosesTheNameEntryWithoutSaving()
	{
		StartGame();
		ScoreFirstBall();
		Do("wait 200", "tap Skip", "wait");
		Assert.False(Score.GUIEnabled);
		Assert.Empty(Engine.buttons);
		Assert.False(Shown("Skip"));
		Assert.True(Shown("Restart") && Shown("Quit"));
		Assert.Equal(new[] { 0, 0, 0, 0, 0 }, TableScores());
	}

	[Fact]
	public void TheFirstAndEveryTenthScoredBallGetCommentary()
	{
		StartGame();
		ScoreFirstBall();
		Assert.Single(new[] { 6, 7, 8 }, n => Said.Contains("sound: Sound" + n + " plays"));
		for (int ball = 2; ball <= 20; ball++)
		{
			// Each pass sets the static SounsState.hit and steps two frames; the count of Sound9
			// to Sound12 lines must equal ball / 10 in integer division, so one at ball 10 and a
			// second at ball 20.
			SounsState.hit = true;
			Do("wait 2");
			Assert.Equal(ball / 10, new[] { 9, 10, 11, 12 }.Sum(n => Said.Split("sound: Sound" + n + " plays").Length - 1));
		}
		Assert.Single(new[] { 6, 7, 8 }, n => Said.Contains("sound: Sound" + n + " plays"));
	}

	[Theory]
	[InlineData("1024x768", "camera at 0, 0, -10, size 12", "Score at 0, 12, -5", "Pause at 14, 10.85, -5")]
	[InlineData("800x480", "camera at 0, -0.4, -10, size 10.6", "Score at 0, 10, -5", "Pause at 14, 8.7, -5")]
	[InlineData("1920x1080", "camera at 0, -1, -10, size 10", "Score at 0, 8.9, -5", "Pause at 14, 7.6, -5")]
	public void TheCameraAndTopRowFitTheScreen(string screen, string camera, string score, string pause)
	{
		// Main reads these lines until the reader runs dry, so it returns after show.
		System.Console.SetIn(new System.IO.StringReader("tap Start\ntap vlag1\ntap Pause\nshow\n"));
		Game.Main(new[] { "--screen", screen });
		var shown = Said.Substring(Said.LastIndexOf("camera at"));
		Assert.Contains(camera, shown);
		Assert.Contains(score, shown);
		Assert.Contains(pause, shown);
		// Geluid, shown by the pause, must sit at Pause's height and depth, at x 11 instead of 14.
		Assert.Contains(pause.Replace("Pause at 14", "Geluid at 11"), shown);
	}

	[Fact]
	public void TheBackgroundDriftsLeftAndWraps()
	{
		Load("Level1");
		var background = Find("Achtergrond").transform;
		float x = background.position.x;
		Do("wait");
		Assert.Equal(x - 0.005f, background.position.x, 5);
		// One more step of 0.005 would carry it from -44.998 to -45.003; the test expects 40
		// instead.
		background.position = new Vector3(-44.998f, 0, 20);
		Do("wait");
		Assert.Equal(40, background.position.x);
	}

	[Fact]
	public void TheBannerStandInReportsItsSettings()
	{
		Load("Menu");
		Assert.Contains("ad banner: YOUR_ADMOB_AD_UNIT_ID, test device test_device_code_here, every 30 s", Said);
	}
}
