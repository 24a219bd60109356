/*
 * Checks single rules behind the player tasks by setting state directly instead of playing up to
 * it: a ball placed by hand, a seeded table, a score and game-over flag written straight into
 * Score, or BallRespawn's state and timer. Loading Level1 with balls false holds back the waves,
 * so only the objects a test makes are in play.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, related cases grouped.</summary>
public class RuleTests : Play
{
	[Theory]
	[InlineData("Bal", -4.2f, 0.32f)]
	[InlineData("Bal", -5.2f, 0.15f)]
	[InlineData("Bal", -6.6f, 0.07f)]
	[InlineData("Bal", -7.8f, 0f)]
	[InlineData("Bal2", -4.2f, 0.32f)]
	[InlineData("Bal2", -5.2f, 0.15f)]
	[InlineData("Bal2", -6.6f, 0.07f)]
	[InlineData("Bal2", -7.8f, 0f)]
	[InlineData("Bal3", -4.2f, 0.32f)]
	[InlineData("Bal3", -5.2f, 0.15f)]
	[InlineData("Bal3", -6.6f, 0.07f)]
	[InlineData("Bal3", -7.8f, 0f)]
	public void TheHeightAtTheKickPicksThePathAndOnlyTheSteepOneEndsTheGame(string ball, float height, float rise)
	{
		Load("Level1", balls: false);
		var respawn = Get<BallRespawn>("BallRespawn");
		var prefab = new[] { respawn.bal1, respawn.bal2, respawn.bal3 }.Single(b => b.name == ball);
		// A copy of the chosen prefab goes 0.4 above the height; Instantiate keeps no rotation, so
		// the 180 degrees have no effect.
		UnityEngine.Object.Instantiate(prefab, new Vector3(-9, height + 0.4f, 0), Quaternion.Euler(new Vector3(0, 0, 180)));
		Do("tap Plane");
		var flying = Assert.Single(Balls()).transform;
		float y = flying.position.y;
		Do("wait");
		Assert.Equal(rise, flying.position.y - y, 3);
		Do("wait 40");
		// Only a rise over 0.3, the 0.32 from -4.2, counts as steep: it ends the game with no
		// point, while every flatter path scores one.
		bool steep = rise > 0.3f;
		Assert.Equal(steep, Score.gameover);
		Assert.Equal(steep ? "Score 0" : "Score 1", Text("Score"));
	}

	[Theory]
	[InlineData(60, "1st", new[] { 60, 50, 40, 30, 20 })]
	[InlineData(45, "2nd", new[] { 50, 45, 40, 30, 20 })]
	[InlineData(35, "3rd", new[] { 50, 40, 35, 30, 20 })]
	[InlineData(25, "4th", new[] { 50, 40, 30, 25, 20 })]
	[InlineData(15, "5th", new[] { 50, 40, 30, 20, 15 })]
	public void ATableScoreGetsItsPlaceAndPushesTheLowerEntriesDown(int score, string place, int[] table)
	{
		Table(50, 40, 30, 20, 10);
		// Names n50 down to n10 go with the seeded scores, i = 1 giving 60 - 10 = 50.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetString("Score" + i, "n" + (60 - 10 * i));
		Load("Level1", balls: false);
		Get<Score>("Scores").score = score;
		Score.gameover = true;
		Do("wait");
		Assert.Equal(place, Text("place"));
		TapButton();
		Do("type Ann");
		Assert.Equal(table, TableScores());
		Assert.Equal(table.Select(entry => entry == score ? "Ann   " + score : "n" + entry), Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetString("Score" + i)));
	}

	[Fact]
	public void AScoreNotAboveTheFifthGetsRestartAndQuitAtOnceAndNoNameEntry()
	{
		Table(50, 40, 30, 20, 10);
		Load("Level1", balls: false);
		Get<Score>("Scores").score = 10;
		Score.gameover = true;
		Do("wait 2");
		Assert.True(Shown("Restart") && Shown("Quit"));
		Assert.Equal(-5, At("Restart").z);
		Assert.False(Shown("Skip") || Shown("place"));
		Assert.Empty(Engine.buttons);
	}

	[Fact]
	public void APressOnOneMenuButtonAndAReleaseOnAnotherFireNeither()
	{
		Load("Menu");
		// Press and release fall on different buttons, so neither fires: the buttons stay at 7 and
		// 4 and Start keeps its picture.
		Do("press Start", "release HighScore");
		Assert.False(Shown("vlag1") || Shown("Back"));
		Assert.Equal(new float[] { 7, 4 }, new[] { At("Start").y, At("HighScore").y });
		Assert.Equal("start", Find("Start").renderer.material.name);
	}

	[Fact]
	public void PastState34TheWavesLoopBackAndRunThe5To6BlockInTheSameFrame()
	{
		Load("Level1", balls: false);
		var respawn = Get<BallRespawn>("BallRespawn");
		// From state 35 with the timer run out, one frame loops back and also runs the 5-to-6
		// block, ending at state 6 with timer 1.4.
		respawn.state = 35;
		respawn.timer = 0;
		Do("wait");
		Assert.Equal(6, respawn.state);
		Assert.Equal(1.4f, respawn.timer);
	}

	[Fact]
	public void WithTheSoundOffNoCommentaryPlays()
	{
		// geluidaan 1 turns the sound off; twenty forced hits then play none of Sound6 to Sound12.
		PlayerPrefs.SetInt("geluidaan", 1);
		Load("Level1", balls: false);
		for (int ball = 1; ball <= 20; ball++)
		{
			SounsState.hit = true;
			Do("wait 2");
		}
		Assert.DoesNotContain(Enumerable.Range(6, 7), n => Said.Contains("sound: Sound" + n + " plays"));
	}
}
