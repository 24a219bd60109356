/*
 * Runs a main menu of click-to-press buttons driven by mouse raycasts against named scene objects.
 * On mouse-down the clicked button is shown with its pressed material, and its sound plays. On
 * mouse-up over the same button its action runs: show the flag choices, show the high scores, go
 * back, or quit. After every release, all buttons return to their normal state. The high-score
 * rows come from five PlayerPrefs strings, which are seeded on first run. Once Start has been
 * released, country() turns a mouse-down on one of sixteen flag objects into a value in
 * Player.vlag and loads "Level1".
 */
using System;
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
    /// <summary>
    /// Update fills hit with each successful raycast, and country() reads it, so country() is only
    /// meaningful right after a raycast has hit something.
    /// </summary>
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Each button has a normal material and a "2" material. The "2" one is shown while the mouse
    /// is held on the button, and the normal one is restored on every mouse-up.
    /// </summary>
    public Material quit;
    public Material quit2;
    /// <summary>
    /// The *Pressed flags pair a press with a release, so an action fires only when both happen
    /// over the same button. Every mouse-up clears them, whatever it hit.
    /// </summary>
    public bool quitPressed;
    public GameObject quitButton;
    public Material start;
    public Material start2;
    public bool startPressed;
    public GameObject startButton;
    public Material highScore;
    public Material highScore2;
    public bool hsPressed;
    public GameObject hsButton;
    public Material back;
    public Material back2;
    public bool backPressed;
    public GameObject backButton;
    /// <summary>
    /// The five high-score rows. Their renderers are switched on by a HighScore release and off by
    /// a Back release.
    /// </summary>
    public TextMesh name1;
    public TextMesh name2;
    public TextMesh name3;
    public TextMesh name4;
    public TextMesh name5;
    public GameObject countrytext;
    /// <summary>
    /// The sixteen flag objects are shown once Start is released. Their scene names ("vlag1" to
    /// "vlag16") are what country() matches against.
    /// </summary>
    public GameObject vlag1;
    public GameObject vlag2;
    public GameObject vlag3;
    public GameObject vlag4;
    public GameObject vlag5;
    public GameObject vlag6;
    public GameObject vlag7;
    public GameObject vlag8;
    public GameObject vlag9;
    public GameObject vlag10;
    public GameObject vlag11;
    public GameObject vlag12;
    public GameObject vlag13;
    public GameObject vlag14;
    public GameObject vlag15;
    public GameObject vlag16;
    /// <summary>
    /// This gates country(). It starts false and becomes true only after a Start release, so flag
    /// clicks do nothing before then.
    /// </summary>
    public bool countryselect;

    public virtual void  Start()
    {
        // Time.timeScale is global and survives scene loads. It is reset here so that returning
        // from a paused level does not leave the menu frozen.
        Time.timeScale = 1;
        countryselect = false;
        countrytext.renderer.enabled = false;
        // PlayerPrefs.GetInt returns 0 for a missing key. So when "Score1I" has never been stored,
        // or is not positive, all five rows are seeded with "AAA   0" before being read.
        if (PlayerPrefs.GetInt("Score1I") <= 0)
        {
            PlayerPrefs.SetString("Score5", "AAA   0");
            PlayerPrefs.SetString("Score4", "AAA   0");
            PlayerPrefs.SetString("Score3", "AAA   0");
            PlayerPrefs.SetString("Score2", "AAA   0");
            PlayerPrefs.SetString("Score1", "AAA   0");
        }
        // Each row is prefixed with its rank. For example, a stored "Score1" of "AAA   0" displays
        // as "1. AAA   0".
        name1.text = "1. " + PlayerPrefs.GetString("Score1");
        name2.text = "2. " + PlayerPrefs.GetString("Score2");
        name3.text = "3. " + PlayerPrefs.GetString("Score3");
        name4.text = "4. " + PlayerPrefs.GetString("Score4");
        name5.text = "5. " + PlayerPrefs.GetString("Score5");
    }

    public virtual void  Update()
    {
        // This is the press phase. It only marks and highlights the button; no action runs until
        // the matching release.
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // country() runs before the button checks on every mouse-down hit. When it matches
                // a flag, it starts loading "Level1" immediately, without waiting for a release.
                country();
                if (hit.transform.name == "Start")
                {
                    startPressed = true;
                    startButton.renderer.material = start2;
                    // Sound plays only when "geluidaan" is 0. Any other stored value keeps the
                    // menu silent.
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "Quit")
                {
                    quitPressed = true;
                    quitButton.renderer.material = quit2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "HighScore")
                {
                    hsPressed = true;
                    hsButton.renderer.material = highScore2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "Back")
                {
                    backPressed = true;
                    backButton.renderer.material = back2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
            }
        }
        // This is the release phase. A button acts only if the ray now hits the same name and its
        // press flag is still set from the mouse-down.
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform.name == "Start" && startPressed)
                {
                    // Only the renderers are switched on. The flags become clickable through their
                    // existing colliders, which country() then recognises by name.
                    vlag1.renderer.enabled = true;
                    vlag2.renderer.enabled = true;
                    vlag3.renderer.enabled = true;
                    vlag4.renderer.enabled = true;
                    vlag5.renderer.enabled = true;
                    vlag6.renderer.enabled = true;
                    vlag7.renderer.enabled = true;
                    vlag8.renderer.enabled = true;
                    vlag9.renderer.enabled = true;
                    vlag10.renderer.enabled = true;
                    vlag11.renderer.enabled = true;
                    vlag12.renderer.enabled = true;
                    vlag13.renderer.enabled = true;
                    vlag14.renderer.enabled = true;
                    vlag15.renderer.enabled = true;
                    vlag16.renderer.enabled = true;
                    countrytext.renderer.enabled = true;
                    // Turning off a renderer does not remove its collider from Physics.Raycast. So
                    // each hidden button is also moved, here to y = 30, 35 and 40, and put back by
                    // the Back branch.
                    startButton.renderer.enabled = false;
                    Vector3 startPosition = startButton.transform.position;
                    startPosition.y = 30;
                    startButton.transform.position = startPosition;
                    hsButton.renderer.enabled = false;
                    Vector3 hsPosition = hsButton.transform.position;
                    hsPosition.y = 35;
                    hsButton.transform.position = hsPosition;
                    quitButton.renderer.enabled = false;
                    Vector3 quitPosition = quitButton.transform.position;
                    quitPosition.y = 40;
                    quitButton.transform.position = quitPosition;
                    // From here on, mouse-down hits on flag names load the level. Nothing in this
                    // class sets the flag back to false.
                    countryselect = true;
                }
                if (hit.transform.name == "Quit" && quitPressed)
                {
                    Application.Quit();
                }
                if (hit.transform.name == "HighScore" && hsPressed)
                {
                    startButton.renderer.enabled = false;
                    Vector3 startPosition = startButton.transform.position;
                    startPosition.y = 30;
                    startButton.transform.position = startPosition;
                    hsButton.renderer.enabled = false;
                    Vector3 hsPosition = hsButton.transform.position;
                    hsPosition.y = 35;
                    hsButton.transform.position = hsPosition;
                    quitButton.renderer.enabled = false;
                    Vector3 quitPosition = quitButton.transform.position;
                    quitPosition.y = 40;
                    quitButton.transform.position = quitPosition;
                    // Back is moved to y = -2.5 to be shown. The Back branch later parks it at y =
                    // 30.
                    backButton.renderer.enabled = true;
                    Vector3 backPosition = backButton.transform.position;
                    backPosition.y = -2.5f;
                    backButton.transform.position = backPosition;
                    name1.renderer.enabled = true;
                    name2.renderer.enabled = true;
                    name3.renderer.enabled = true;
                    name4.renderer.enabled = true;
                    name5.renderer.enabled = true;
                }
                if (hit.transform.name == "Back" && backPressed)
                {
                    // This undoes both the HighScore and the Start layouts for the buttons, using
                    // y = 7, 4 and 1. It does not hide the flag objects or clear countryselect.
                    startButton.renderer.enabled = true;
                    Vector3 startPosition = startButton.transform.position;
                    startPosition.y = 7;
                    startButton.transform.position = startPosition;
                    hsButton.renderer.enabled = true;
                    Vector3 hsPosition = hsButton.transform.position;
                    hsPosition.y = 4;
                    hsButton.transform.position = hsPosition;
                    quitButton.renderer.enabled = true;
                    Vector3 quitPosition = quitButton.transform.position;
                    quitPosition.y = 1;
                    quitButton.transform.position = quitPosition;
                    backButton.renderer.enabled = false;
                    Vector3 backPosition = backButton.transform.position;
                    backPosition.y = 30;
                    backButton.transform.position = backPosition;
                    name1.renderer.enabled = false;
                    name2.renderer.enabled = false;
                    name3.renderer.enabled = false;
                    name4.renderer.enabled = false;
                    name5.renderer.enabled = false;
                }
            }
            // These resets run on every mouse-up, even when the ray hits nothing. A press dragged
            // off its button is therefore cancelled.
            startButton.renderer.material = start;
            startPressed = false;
            hsButton.renderer.material = highScore;
            hsPressed = false;
            backButton.renderer.material = back;
            backPressed = false;
            quitButton.renderer.material = quit;
            quitPressed = false;
        }
        // Escape key handling
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// Called only from Update, after a raycast hit. It compares the hit name with each of "vlag1"
    /// to "vlag16". A match stores that number in the static Player.vlag and loads "Level1", so the
    /// chosen value outlives the scene change. Any other name does nothing.
    /// </summary>
    public virtual void  country()
    {
        if (countryselect)
        {
            if (hit.transform.name == "vlag1")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                // The number set here is the same one Player.loadcharacter reads. For example,
                // clicking "vlag2" leads to land2 being applied in the level.
                Player.vlag = 1;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag2")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 2;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag3")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 3;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag4")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 4;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag5")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 5;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag6")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 6;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag7")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 7;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag8")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 8;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag9")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 9;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag10")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 10;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag11")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 11;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag12")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 12;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag13")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 13;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag14")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 14;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag15")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 15;
                Application.LoadLevel("Level1");
            }
            if (hit.transform.name == "vlag16")
            {
                if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                Player.vlag = 16;
                Application.LoadLevel("Level1");
            }
        }
    }
}
