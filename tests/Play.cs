using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start's scenes as a player does, through its commands, from a first run: sound on, an
/// empty table and the screen at 1920x1080. What the program prints is kept in Said.
/// </summary>
public abstract class Play
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Game.Register();
		Screen.width = 1920;
		Screen.height = 1080;
		Engine.quit = false;
		Player.vlag = 0;
		Score.GUIEnabled = false;
		TouchScreenKeyboard.open = null;
		foreach (var type in typeof(Score).Assembly.GetTypes()) type.GetField("hit")?.SetValue(null, false);
		PlayerPrefs.SetInt("geluidaan", 0);
		Table(0, 0, 0, 0, 0);
	}

	protected string Said => output.ToString();

	protected static void Table(params int[] scores)
	{
		for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("Score" + (i + 1) + "I", scores[i]);
	}

	protected static int[] TableScores() => Enumerable.Range(1, 5).Select(i => PlayerPrefs.GetInt("Score" + i + "I")).ToArray();

	/// <summary>Loads a scene and runs its first frame; a Level1 with balls false spawns none.</summary>
	protected static void Load(string scene, bool balls = true)
	{
		Engine.Load(scene);
		if (!balls) Get<BallRespawn>("BallRespawn").timer = 1000;
		Engine.Step();
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) Game.Command(command);
	}

	protected static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);

	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	protected static Vector3 At(string name) => Find(name).transform.position;

	protected static bool Shown(string name) => Find(name).renderer.enabled;

	protected static string Text(string name) => Get<TextMesh>(name).text;

	protected static GameObject[] Balls() => Engine.scene.Where(o => o.name.EndsWith("(Clone)")).ToArray();

	/// <summary>Taps the centre of the GUI button drawn in the last frame.</summary>
	protected static void TapButton()
	{
		var (position, _) = Assert.Single(Engine.buttons);
		Do("tap " + Game.Centre(position));
	}

	/// <summary>From the menu into Level1: Start, then the first flag.</summary>
	protected static void StartGame()
	{
		Load("Menu");
		Do("tap Start", "tap vlag1");
	}

	/// <summary>Kicks the first ball at a medium height: it flies over and scores.</summary>
	protected static void ScoreFirstBall() => Do("wait 52", "tap Plane", "wait 40");
}
