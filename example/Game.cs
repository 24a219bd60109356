// The start. It does the host's part that the Unity engine plays for the scripts in src/: it builds
// the scenes "Menu" and "Level1" in code (no scene or art files; every material is a blank one named
// after the field it fills), loads "Menu" and feeds the player's input, typed one command a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	public static void Main(string[] args)
	{
		int at = Array.IndexOf(args, "--screen");
		if (at >= 0)
		{
			var size = args[at + 1].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Register();
		Engine.Load("Menu");
		Engine.Step();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
		if (Engine.quit) Console.WriteLine("the game has ended");
	}

	public static void Register()
	{
		Engine.Register("Menu", BuildMenu);
		Engine.Register("Level1", BuildLevel1);
	}

	static void BuildMenu()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>().orthographicSize = 10;
		var menu = Make("Menu", 0, 0, 0).AddComponent<Menu>();
		menu.gameObject.AddComponent<AudioSource>();
		Make("Start", 0, 7, 0, "start", true, 6, 2);
		Make("HighScore", 0, 4, 0, "highScore", true, 6, 2);
		Make("Quit", 0, 1, 0, "quit", true, 6, 2);
		Make("Back", 0, 30, 0, "back", false, 6, 2);
		for (int i = 1; i <= 5; i++) Make("name" + i, 0, 7.5f - 1.5f * i, 0, "name" + i, false).AddComponent<TextMesh>();
		Make("countrytext", 0, 8.5f, 0, "countrytext", false);
		for (int i = 0; i < 16; i++) Make("vlag" + (i + 1), -12 + 8 * (i % 4), 6 - 4 * (i / 4), 1, "vlag" + (i + 1), false, 4, 3);
		Make("AdmobBanner", 0, 0, 0).AddComponent<AdmobBanner>();
		Wire(menu, "quitButton=Quit", "startButton=Start", "hsButton=HighScore", "backButton=Back");
	}

	static void BuildLevel1()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>().orthographicSize = 10;
		var screensize = Make("Screensize", 0, 0, 0).AddComponent<Screensize>();
		Make("Achtergrond", 0, 0, 20, "Achtergrond").AddComponent<Achtergrond>();
		Make("Plane", 0, 0, -1, null, false, 40, 30, 0.1f);
		var player = Make("DudeTrap", -12.3f, -5.75f, 0, null, false, 2, 4.5f).AddComponent<Player>();
		player.gameObject.AddComponent<AudioSource>();
		Make("Dude", -12.3f, -3, 0, "Dude");
		Make("Dudebeen", -11.5f, -6, 0, "trap1");
		Make("Pause", 14, 7.6f, -5, "Pause", true, 2, 2);
		Make("Geluid", 11, 7.6f, 10, "geluid", false, 2, 2);
		Make("Resume", 0, 4, 10, "resume", false, 6, 2);
		Make("Quit", 0, 0, 10, "quit", false, 6, 2);
		Make("Restart", -7, 0, 0, "restart", false, 6, 2);
		Make("Skip", 7, 0, 0, "skip", false, 6, 2);
		Make("Score", 0, 8.9f, -5, "scoreText").AddComponent<TextMesh>().text = "Score 0";
		Make("highScoreText", 0, 6.5f, -5, "highScoreText", false).AddComponent<TextMesh>();
		Make("place", 0, 5, -5, "place", false).AddComponent<TextMesh>();
		Make("currentScoreText", 0, 3.5f, -5, "currentScoreText", false).AddComponent<TextMesh>();
		var score = Make("Scores", 0, 0, 0).AddComponent<Score>();
		var respawn = Make("BallRespawn", 0, 0, 0).AddComponent<BallRespawn>();
		var balls = new[] { typeof(Bal), typeof(Bal2), typeof(Bal3) }.Select(type => Make(type.Name, 0, 0, 0, type.Name, true, 1, 1).AddComponent(type).gameObject).ToList();
		for (int i = 1; i <= 12; i++) Make("Sound" + i, 0, 0, 0).AddComponent(Type.GetType("Sound" + i + ", Assembly-CSharp")).gameObject.AddComponent<AudioSource>();
		Make("SounsState", 0, 0, 0).AddComponent<SounsState>();
		Wire(screensize, "mainCamera=Main Camera", "score=Score", "pause=Pause", "geluid=Geluid");
		Wire(player, "geluidknop=Geluid", "resumeknop=Resume", "quitknop=Quit", "skipknop=Skip", "restartknop=Restart");
		Wire(score, "scoreText=Score", "restartknop=Restart", "quit=Quit", "player=DudeTrap", "skip=Skip");
		Wire(respawn, "bal1=Bal", "bal2=Bal2", "bal3=Bal3");
		balls.ForEach(Engine.Prefab);
	}

	/// <summary>An object at a place, with a Renderer where a material is named and a box where a size is given.</summary>
	static GameObject Make(string name, float x, float y, float z, string material = null, bool shown = true, float width = 0, float height = 0, float depth = 1)
	{
		var made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		if (material != null)
		{
			var renderer = made.AddComponent<Renderer>();
			renderer.material = new Material { name = material };
			renderer.enabled = shown;
		}
		if (width > 0) made.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		return made;
	}

	/// <summary>
	/// Fills a script's public fields as the scene's editor would: each material with a blank one
	/// named after the field, each object or component with the scene's object of the field's name,
	/// or of the name that a "field=object" link gives.
	/// </summary>
	static void Wire(Component script, params string[] links)
	{
		foreach (var field in script.GetType().GetFields().Where(f => !f.IsStatic))
		{
			var target = links.Select(link => link.Split('=')).FirstOrDefault(link => link[0] == field.Name)?[1] ?? field.Name;
			var found = Engine.scene.Find(o => o.name == target);
			if (field.FieldType == typeof(Material)) field.SetValue(script, new Material { name = field.Name });
			else if (field.FieldType == typeof(GameObject)) field.SetValue(script, found);
			else if (typeof(Component).IsAssignableFrom(field.FieldType)) field.SetValue(script, found?.GetComponent(field.FieldType));
		}
	}

	/// <summary>Runs one typed command: tap, press, release, key escape, type, wait or show.</summary>
	public static void Command(string line)
	{
		var words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		Vector3 point;
		switch (words[0])
		{
			case "tap":
				if (!Point(rest, out point)) return;
				Frame(down: true, mouse: point);
				Frame(up: true, mouse: point);
				return;
			case "press":
				if (Point(rest, out point)) Frame(down: true, mouse: point);
				return;
			case "release":
				if (Point(rest, out point)) Frame(up: true, mouse: point);
				return;
			case "key":
				if (rest == "escape") Frame(escape: true);
				else Console.WriteLine("no such key: " + rest);
				return;
			case "type":
				var keyboard = TouchScreenKeyboard.open;
				if (keyboard == null)
				{
					Console.WriteLine("no keyboard is open");
					return;
				}
				TouchScreenKeyboard.open = null;
				keyboard.text = rest;
				keyboard.done = true;
				Frame();
				return;
			case "wait":
				for (int i = rest == "" ? 1 : int.Parse(rest); i > 0; i--) Frame();
				return;
			case "show":
				Show();
				return;
			case "":
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	static void Frame(bool down = false, bool up = false, Vector3 mouse = default, bool escape = false)
	{
		if (!Engine.quit) Engine.Step(down, up, mouse, escape);
	}

	/// <summary>Two numbers are a screen point; a name is where the main camera shows that object.</summary>
	static bool Point(string target, out Vector3 point)
	{
		var numbers = target.Split(' ');
		if (numbers.Length == 2 && float.TryParse(numbers[0], NumberStyles.Float, CultureInfo.InvariantCulture, out point.x)
			&& float.TryParse(numbers[1], NumberStyles.Float, CultureInfo.InvariantCulture, out point.y))
		{
			point.z = 0;
			return true;
		}
		point = default;
		var found = Engine.scene.Find(o => o.name == target);
		if (found == null)
		{
			Console.WriteLine("no object named " + target);
			return false;
		}
		point = Camera.main.WorldToScreenPoint(found.transform.position);
		if (point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height) return true;
		Console.WriteLine(target + " is off the screen");
		return false;
	}

	static void Show()
	{
		var camera = Camera.main;
		Console.WriteLine("camera at " + Place(camera.transform.position) + ", size " + Number(camera.orthographicSize));
		foreach (var shown in Engine.scene.Where(o => o.renderer != null && o.renderer.enabled))
		{
			var text = shown.GetComponent<TextMesh>();
			Console.WriteLine(shown.name + " at " + Place(shown.transform.position) + ", " + shown.renderer.material?.name + (text != null ? " \"" + text.text + "\"" : ""));
		}
		foreach (var (position, text) in Engine.buttons)
			Console.WriteLine("button \"" + text + "\" at " + Centre(position));
	}

	/// <summary>The screen point at a GUI button's centre, in pixels from the bottom left, as a tap takes it.</summary>
	public static string Centre(Rect position) => Number(position.x + position.width / 2) + " " + Number(Screen.height - position.y - position.height / 2);

	static string Place(Vector3 at) => Number(at.x) + ", " + Number(at.y) + ", " + Number(at.z);

	static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
