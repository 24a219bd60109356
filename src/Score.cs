/*
 * Keeps the run's score and, when the game ends, ranks it against a five-entry high-score table
 * stored in PlayerPrefs. Other scripts drive it through the static flags: scorecheck adds a point
 * and gameover starts the end screen. A score that makes the table opens a name field in OnGUI.
 * Once the on-screen keyboard reports done, SaveScores writes the entry and shows the restart and
 * quit buttons. The ranking uses int keys Score1I to Score5I for the scores and string keys Score1
 * to Score5 for the texts.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{
	public string hs1Text = "Enter name";
	/// <summary>
	/// Assigned when the name button is pressed and never cleared afterwards.
	/// </summary>
	private TouchScreenKeyboard keyboard;
	[System.NonSerialized]
	public static bool GUIEnabled;
	public TextMesh scoreText;
	public int score = 0;
	/// <summary>
	/// Update counts a point only when this equals 1 and then resets it to 0, so at most one point
	/// is added per frame.
	/// </summary>
	[System.NonSerialized]
	public static int scorecheck;
	[System.NonSerialized]
	public static bool gameover;
	public GameObject restartknop;
	public GameObject quit;
	public GameObject player;
	public GameObject skip;
	public TextMesh highScoreText;
	public TextMesh place;
	public TextMesh currentScoreText;
	/// <summary>
	/// Keeps GameOver to one run; Start resets gameover but not this field.
	/// </summary>
	public bool once;
	
	public virtual void Start()
	{
		scoreText.text = "Score 0";
		gameover = false;
		// Buttons are hidden at z 0 with the renderer off, and shown by moving them to z -5.
		restartknop.transform.position = new Vector3(restartknop.transform.position.x, restartknop.transform.position.y, 0);
		restartknop.renderer.enabled = false;
		quit.transform.position = new Vector3(quit.transform.position.x, quit.transform.position.y, 0);
		quit.renderer.enabled = false;
	}
	
	public virtual void Update()
	{
		if (scorecheck == 1)
		{
			score++;
			scoreText.text = "Score " + score;
			scorecheck = 0;
		}
		if (gameover && !once)
		{
			GameOver();
			once = true;
		}
	}
	
	public virtual void GameOver()
	{
		// GetInt returns 0 for a missing key, so with an empty table any positive score qualifies;
		// a qualifying score gets the restart and quit buttons only from SaveScores.
		if (score <= PlayerPrefs.GetInt("Score5I") || score == 0)
		{
			restartknop.renderer.enabled = true;
			restartknop.transform.position = new Vector3(restartknop.transform.position.x, restartknop.transform.position.y, -5);
			quit.transform.position = new Vector3(quit.transform.position.x, quit.transform.position.y, -5);
			quit.renderer.enabled = true;
		}
		player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, 10);
		currentScoreText.text = "Score " + score;
		currentScoreText.renderer.enabled = true;
		highScoreText.text = "Best " + PlayerPrefs.GetInt("Score1I");
		highScoreText.renderer.enabled = true;
		// Each range is exclusive below and inclusive above, so a tie ranks under the stored
		// entry: with 50, 40, 30, 20, 10 stored, a score of 25 passes only the 4th check.
		if (score > PlayerPrefs.GetInt("Score5I") && score <= PlayerPrefs.GetInt("Score4I"))
		{
			place.text = "5th";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score4I") && score <= PlayerPrefs.GetInt("Score3I"))
		{
			place.text = "4th";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score3I") && score <= PlayerPrefs.GetInt("Score2I"))
		{
			place.text = "3rd";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score2I") && score <= PlayerPrefs.GetInt("Score1I"))
		{
			place.text = "2nd";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score1I"))
		{
			place.text = "1st";
			place.renderer.enabled = true;
			highScoreText.text = "Best " + score;
		}
		// Nothing is written to the ranking here; that waits until the name has been entered.
		if (score > PlayerPrefs.GetInt("Score5I"))
		{
			PlayerPrefs.SetInt("HighScore", score);
			GUIEnabled = true;
			skip.transform.position = new Vector3(skip.transform.position.x, skip.transform.position.y, -5);
			skip.renderer.enabled = true;
		}
	}
	
	public virtual void OnGUI()
	{
		if (GUIEnabled)
		{
			// Integer division truncates, so 1920x1080 gives Rect(640, 37, 640, 120).
			if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 29, Screen.width / 3, Screen.height / 9), hs1Text))
				keyboard = TouchScreenKeyboard.Open(hs1Text, TouchScreenKeyboardType.URL);
			// Once the keyboard is done, SaveScores clears GUIEnabled, so this block stops
			// running.
			if (keyboard != null)
				hs1Text = keyboard.text;
			if (keyboard != null && keyboard.done)
				SaveScores();
		}
	}
	
	public virtual void SaveScores()
	{
		// Each branch moves the entries below the new slot down one place and drops the old fifth;
		// with 50, 40, 30, 20, 10 stored and a score of 25, Score5I becomes 20 and Score4I becomes
		// 25.
		if (score > PlayerPrefs.GetInt("Score5I") && score <= PlayerPrefs.GetInt("Score4I"))
		{
			// The stored text is the typed name, three spaces, then the score.
			PlayerPrefs.SetString("Score5", hs1Text + "   " + score);
			PlayerPrefs.SetInt("Score5I", score);
			place.text = "5th";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score4I") && score <= PlayerPrefs.GetInt("Score3I"))
		{
			PlayerPrefs.SetString("Score5", PlayerPrefs.GetString("Score4"));
			PlayerPrefs.SetString("Score4", hs1Text + "   " + score);
			PlayerPrefs.SetInt("Score5I", PlayerPrefs.GetInt("Score4I"));
			PlayerPrefs.SetInt("Score4I", score);
			place.text = "4th";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score3I") && score <= PlayerPrefs.GetInt("Score2I"))
		{
			PlayerPrefs.SetString("Score5", PlayerPrefs.GetString("Score4"));
			PlayerPrefs.SetString("Score4", PlayerPrefs.GetString("Score3"));
			PlayerPrefs.SetString("Score3", hs1Text + "   " + score);
			PlayerPrefs.SetInt("Score5I", PlayerPrefs.GetInt("Score4I"));
			PlayerPrefs.SetInt("Score4I", PlayerPrefs.GetInt("Score3I"));
			PlayerPrefs.SetInt("Score3I", score);
			place.text = "3rd";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score2I") && score <= PlayerPrefs.GetInt("Score1I"))
		{
			PlayerPrefs.SetString("Score5", PlayerPrefs.GetString("Score4"));
			PlayerPrefs.SetString("Score4", PlayerPrefs.GetString("Score3"));
			PlayerPrefs.SetString("Score3", PlayerPrefs.GetString("Score2"));
			PlayerPrefs.SetString("Score2", hs1Text + "   " + score);
			PlayerPrefs.SetInt("Score5I", PlayerPrefs.GetInt("Score4I"));
			PlayerPrefs.SetInt("Score4I", PlayerPrefs.GetInt("Score3I"));
			PlayerPrefs.SetInt("Score3I", PlayerPrefs.GetInt("Score2I"));
			PlayerPrefs.SetInt("Score2I", score);
			place.text = "2nd";
			place.renderer.enabled = true;
		}
		if (score > PlayerPrefs.GetInt("Score1I"))
		{
			// Copies run from the bottom slot upward, so each entry is read before it is
			// overwritten.
			PlayerPrefs.SetString("Score5", PlayerPrefs.GetString("Score4"));
			PlayerPrefs.SetString("Score4", PlayerPrefs.GetString("Score3"));
			PlayerPrefs.SetString("Score3", PlayerPrefs.GetString("Score2"));
			PlayerPrefs.SetString("Score2", PlayerPrefs.GetString("Score1"));
			PlayerPrefs.SetString("Score1", hs1Text + "   " + score);
			PlayerPrefs.SetInt("Score5I", PlayerPrefs.GetInt("Score4I"));
			PlayerPrefs.SetInt("Score4I", PlayerPrefs.GetInt("Score3I"));
			PlayerPrefs.SetInt("Score3I", PlayerPrefs.GetInt("Score2I"));
			PlayerPrefs.SetInt("Score2I", PlayerPrefs.GetInt("Score1I"));
			PlayerPrefs.SetInt("Score1I", score);
			place.text = "1st";
			place.renderer.enabled = true;
			highScoreText.text = "Best " + score;
		}
		// Closes the name entry and swaps the skip button for restart and quit.
		GUIEnabled = false;
		restartknop.transform.position = new Vector3(restartknop.transform.position.x, restartknop.transform.position.y, -5);
		restartknop.renderer.enabled = true;
		quit.transform.position = new Vector3(quit.transform.position.x, quit.transform.position.y, -5);
		quit.renderer.enabled = true;
		skip.transform.position = new Vector3(skip.transform.position.x, skip.transform.position.y, 0);
		skip.renderer.enabled = false;
	}
}
