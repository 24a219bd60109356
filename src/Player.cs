/*
 * Controls the player character and the in-level buttons, again through mouse raycasts against
 * named objects. A click on "Plane" jumps the character forward, and two countdown timers drive a
 * short three-material step animation. Clicks on other names handle pause and resume, sound
 * on/off, restart, quit and skip; pause and resume work by switching Time.timeScale and showing or
 * parking buttons along z. The static vlag, set by the menu before loading, picks the character's
 * material at Start. The static paused flag, together with Score.gameover, Score.GUIEnabled and
 * the Sound2, Sound3 and Sound4 fields, is shared with other classes.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Player : MonoBehaviour
{
    private Ray ray;
    private RaycastHit hit;
    /// <summary>
    /// Dude gets the flag material chosen by vlag. Dudebeen cycles through trap2, trap3 and trap1
    /// while animatie is on.
    /// </summary>
    public GameObject Dude;
    public GameObject Dudebeen;
    /// <summary>
    /// Both timers count down every frame. timer controls when the character snaps back to x =
    /// -12.3, and timer2 spaces out the animation steps.
    /// </summary>
    public float timer;
    public float timer2;
    public Material trap1;
    public Material trap2;
    public Material trap3;
    public bool animatie;
    /// <summary>
    /// Animation step: 0, 1 and 2 are pending steps. 3 means finished, and it is turned back into 0
    /// at the start of the next animation.
    /// </summary>
    public int state;
    [System.NonSerialized]
    public static bool paused;
    /// <summary>
    /// 0 means not paused and 1 means paused. 2 appears only briefly inside a single Pause click,
    /// so that unpausing is not followed at once by re-pausing.
    /// </summary>
    public int pause;
    [System.NonSerialized]
    public static int vlag;
    public GameObject geluidknop;
    public Material geluid;
    public Material geluid2;
    /// <summary>
    /// The sound button state, 0 for on and 1 for off. 2 is a short-lived marker within one Geluid
    /// click, for the same reason as pause.
    /// </summary>
    public int sound;
    public GameObject resumeknop;
    public Material resume;
    public Material resume2;
    public bool resumePressed;
    public GameObject quitknop;
    public Material quit;
    public Material quit2;
    public bool quitPressed;
    public GameObject skipknop;
    public Material skip;
    public Material skip2;
    public bool skipPressed;
    public GameObject restartknop;
    public Material restart;
    public Material restart2;
    public bool restartPressed;
    public Material land1;
    public Material land2;
    public Material land3;
    public Material land4;
    public Material land5;
    public Material land6;
    public Material land7;
    public Material land8;
    public Material land9;
    public Material land10;
    public Material land11;
    public Material land12;
    public Material land13;
    public Material land14;
    public Material land15;
    public Material land16;

    public virtual void  Start()
    {
        // Time.timeScale is global and survives LoadLevel. Quitting or restarting from the pause
        // menu would otherwise start this scene frozen.
        Time.timeScale = 1;
        pause = 0;
        paused = false;
        // For any stored value other than 0 or 1, neither branch runs, and sound keeps its
        // inspector value.
        if (PlayerPrefs.GetInt("geluidaan") == 0)
        {
            geluidknop.renderer.material = geluid;
            sound = 0;
        }
        if (PlayerPrefs.GetInt("geluidaan") == 1)
        {
            geluidknop.renderer.material = geluid2;
            sound = 1;
        }
        loadcharacter();
    }

    public virtual void  Update()
    {
        // Time.deltaTime is scaled by timeScale, so both timers stop while paused.
        this.timer -= Time.deltaTime;
        this.timer2 -= Time.deltaTime;
        if (animatie)
        {
            // The states are checked in reverse order (3, 2, 1, 0). This way each step sets a
            // timer that holds back the next step until a later frame. The exception is 3 to 0,
            // which can be followed by 0 to 1 in the same frame.
            if (state == 3)
            {
                state = 0;
            }
            if (state == 2 && !(this.timer2 > 0))
            {
                Dudebeen.renderer.material = trap1;
                state = 3;
                animatie = false;
            }
            if (state == 1 && !(this.timer2 > 0))
            {
                Dudebeen.renderer.material = trap3;
                state = 2;
                this.timer2 = 0.1f;
            }
            // With a 0.0167 s frame, the click's timer2 of 0.01 drops to -0.0067 on the next
            // frame. So trap2 shows at once, trap3 about 0.05 s later, and trap1 about 0.1 s after
            // that, which ends the animation.
            if (state == 0 && !(this.timer2 > 0))
            {
                Dudebeen.renderer.material = trap2;
                state = 1;
                this.timer2 = 0.05f;
            }
        }
        // Once timer goes negative, the character is put back at x = -12.3 on every frame. A Plane
        // click holds it at -9.5 for about 0.1 s.
        if (!(this.timer >= 0))
        {
            Vector3 position = this.transform.position;
            position.x = -12.3f;
            this.transform.position = position;
        }
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Clicking "Plane" moves the character to x = -9.5 and restarts both timers. The
                // animation branch, which ran earlier in this frame, picks up the new animation on
                // the next frame.
                if (hit.transform.name == "Plane")
                {
                    Vector3 position = this.transform.position;
                    position.x = -9.5f;
                    this.transform.position = position;
                    animatie = true;
                    this.timer = 0.1f;
                    this.timer2 = 0.01f;
                }
                if (hit.transform.name == "Resume")
                {
                    resumePressed = true;
                    resumeknop.renderer.material = resume2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "Restart")
                {
                    restartPressed = true;
                    restartknop.renderer.material = restart2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "Quit")
                {
                    quitPressed = true;
                    quitknop.renderer.material = quit2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                if (hit.transform.name == "Skip")
                {
                    skipPressed = true;
                    skipknop.renderer.material = skip2;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) GetComponent<AudioSource>().Play();
                }
                // Pause toggles only while Score.gameover is false. The resume, quit and sound
                // buttons are shown by enabling their renderers and moving them to z = -5, and
                // hidden by moving them to z = 10.
                if (hit.transform.name == "Pause" && !Score.gameover)
                {
                    // The 1 branch is tested before the 0 branch, so an unpause sets pause to 2
                    // rather than 0. The 0 branch then does not re-pause, and the 2 branch resets
                    // pause to 0 at the end.
                    if (pause == 1)
                    {
                        Time.timeScale = 1;
                        paused = false;
                        resumeknop.renderer.enabled = false;
                        Vector3 resumePosition = resumeknop.transform.position;
                        resumePosition.z = 10;
                        resumeknop.transform.position = resumePosition;
                        Vector3 quitPosition = quitknop.transform.position;
                        quitPosition.z = 10;
                        quitknop.transform.position = quitPosition;
                        quitknop.renderer.enabled = false;
                        Vector3 geluidPosition = geluidknop.transform.position;
                        geluidPosition.z = 10;
                        geluidknop.transform.position = geluidPosition;
                        geluidknop.renderer.enabled = false;
                        pause = 2;
                        if (PlayerPrefs.GetInt("geluidaan") == 0) Sound3.hit = true;
                    }
                    if (pause == 0)
                    {
                        Time.timeScale = 0;
                        paused = true;
                        resumeknop.renderer.enabled = true;
                        Vector3 resumePosition = resumeknop.transform.position;
                        resumePosition.z = -5;
                        resumeknop.transform.position = resumePosition;
                        Vector3 quitPosition = quitknop.transform.position;
                        quitPosition.z = -5;
                        quitknop.transform.position = quitPosition;
                        quitknop.renderer.enabled = true;
                        Vector3 geluidPosition = geluidknop.transform.position;
                        geluidPosition.z = -5;
                        geluidknop.transform.position = geluidPosition;
                        geluidknop.renderer.enabled = true;
                        pause = 1;
                        if (PlayerPrefs.GetInt("geluidaan") == 0) Sound2.hit = true;
                    }
                    if (pause == 2)
                    {
                        pause = 0;
                    }
                }
                // This branch toggles sound, saves the choice in "geluidaan", and plays the click
                // sound whatever the new state is.
                if (hit.transform.name == "Geluid")
                {
                    // Tracing sound = 1: it becomes 2 and "geluidaan" becomes 0. The sound == 0
                    // test is then skipped, and the last line turns 2 into 0. Starting from 0,
                    // sound becomes 1 and "geluidaan" becomes 1.
                    if (sound == 1)
                    {
                        sound = 2;
                        geluidknop.renderer.material = geluid;
                        GetComponent<AudioSource>().Play();
                        PlayerPrefs.SetInt("geluidaan", 0);
                        Sound4.once = true;
                    }
                    if (sound == 0)
                    {
                        sound = 1;
                        geluidknop.renderer.material = geluid2;
                        GetComponent<AudioSource>().Play();
                        PlayerPrefs.SetInt("geluidaan", 1);
                        Sound4.once = true;
                    }
                    if (sound == 2) sound = 0;
                }
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                // Resume does the same unpause as a second Pause click. It sets pause straight to
                // 0, because no 0 branch follows in this block.
                if (hit.transform.name == "Resume" && resumePressed)
                {
                    Time.timeScale = 1;
                    paused = false;
                    resumeknop.renderer.enabled = false;
                    Vector3 resumePosition = resumeknop.transform.position;
                    resumePosition.z = 10;
                    resumeknop.transform.position = resumePosition;
                    Vector3 quitPosition = quitknop.transform.position;
                    quitPosition.z = 10;
                    quitknop.transform.position = quitPosition;
                    quitknop.renderer.enabled = false;
                    Vector3 geluidPosition = geluidknop.transform.position;
                    geluidPosition.z = 10;
                    geluidknop.transform.position = geluidPosition;
                    geluidknop.renderer.enabled = false;
                    pause = 0;
                    if (PlayerPrefs.GetInt("geluidaan") == 0) Sound3.hit = true;
                }
                if (hit.transform.name == "Restart" && restartPressed)
                {
                    // Restart reloads "Level1". Start then resets timeScale, pause and paused.
                    Application.LoadLevel("Level1");
                }
                if (hit.transform.name == "Quit" && quitPressed)
                {
                    Application.LoadLevel("Menu");
                }
                // Unlike the other buttons, this checks only the hit name, not skipPressed. It
                // hides Skip, turns off Score.GUIEnabled, and shows Restart and Quit at z = -5.
                if (hit.transform.name == "Skip")
                {
                    Vector3 skipPosition = skipknop.transform.position;
                    skipPosition.z = 0;
                    skipknop.transform.position = skipPosition;
                    skipknop.renderer.enabled = false;
                    Score.GUIEnabled = false;
                    Vector3 restartPosition = restartknop.transform.position;
                    restartPosition.z = -5;
                    restartknop.transform.position = restartPosition;
                    restartknop.renderer.enabled = true;
                    Vector3 quitPosition = quitknop.transform.position;
                    quitPosition.z = -5;
                    quitknop.transform.position = quitPosition;
                    quitknop.renderer.enabled = true;
                }
            }
            // Every mouse-up clears all press flags and restores the normal materials, even when
            // the ray hits nothing.
            resumePressed = false;
            resumeknop.renderer.material = resume;
            restartPressed = false;
            restartknop.renderer.material = restart;
            quitPressed = false;
            quitknop.renderer.material = quit;
            skipPressed = false;
            skipknop.renderer.material = skip;
        }
    }

    /// <summary>
    /// Picks Dude's material from the static vlag, so that land1 to land16 correspond to the menu's
    /// flags 1 to 16. For any other value, including 0 when the level is loaded without the menu,
    /// Dude's material is left as it was.
    /// </summary>
    public virtual void  loadcharacter()
    {
        if (vlag == 1)
            Dude.renderer.material = land1;
        if (vlag == 2)
            Dude.renderer.material = land2;
        if (vlag == 3)
            Dude.renderer.material = land3;
        if (vlag == 4)
            Dude.renderer.material = land4;
        if (vlag == 5)
            Dude.renderer.material = land5;
        if (vlag == 6)
            Dude.renderer.material = land6;
        if (vlag == 7)
            Dude.renderer.material = land7;
        if (vlag == 8)
            Dude.renderer.material = land8;
        if (vlag == 9)
            Dude.renderer.material = land9;
        if (vlag == 10)
            Dude.renderer.material = land10;
        if (vlag == 11)
            Dude.renderer.material = land11;
        if (vlag == 12)
            Dude.renderer.material = land12;
        if (vlag == 13)
            Dude.renderer.material = land13;
        if (vlag == 14)
            Dude.renderer.material = land14;
        if (vlag == 15)
            Dude.renderer.material = land15;
        if (vlag == 16)
            Dude.renderer.material = land16;
    }
}
