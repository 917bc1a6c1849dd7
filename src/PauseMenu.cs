/*
 * Runs an in-game HUD with pause, view and zoom buttons, plus a pause window offering resume,
 * reload and return to the main menu. OnGUI flips paused, and Update turns it into a timeScale of
 * 0 or 1. The view button swaps cam1 and cam2, toggles the PlayerMoveController on MyPlayer,
 * shifts its two joysticks by 100 units, and flips waited on GameObject1's PauseMenu. waited and
 * waited1 hide the pause and zoom buttons and are restored by Invoke after 0.3 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseMenu : MonoBehaviour
{
    public GUISkin myskin;
    public Rect windowRect;
    public bool paused;
    public bool waited;
    public bool waited1;
    public AudioClip ClickSound;
    public string gameView;
    public string gameView1;
    public Camera cam1;
    public Camera cam2;
    public Font textfont;
    public Font textfont1;
    public PauseMenu()
    {
        this.waited = true;
        this.waited1 = true;
        this.gameView = "Top";
        this.gameView1 = "Front";
    }

    /// <summary>
    /// Starts with cam1 on and cam2 off; the view button flips both, so exactly one stays enabled
    /// only if they start out different.
    /// </summary>
    public virtual void Start()
    {
        this.cam1.enabled = true;
        this.cam2.enabled = false;
        this.windowRect = new Rect((Screen.width / 2) - 300, (Screen.height / 2) - 150, 570, 280);
    }

    public virtual void waiting()
    {
        this.waited = true;
    }

    public virtual void waiting1()
    {
        this.waited1 = true;
    }

    public virtual void Update()
    {
        if (this.paused)
        {
            Time.timeScale = 0f;
            TimeScript timeScript = (TimeScript) GameObject.Find("MyPlayer").GetComponent("TimeScript");
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    public virtual void OnGUI()
    {
        GUI.skin.font = this.textfont1;
        // The pause button is not drawn while waited is false, so it disappears for 0.3 seconds
        // after a press, and also while a view switch has flipped waited off.
        if (this.waited && GUI.Button(new Rect(Screen.width / 40, Screen.height / 28, Screen.width / 15, Screen.height / 15), "Pause"))
        {
            AudioSource.PlayClipAtPoint(this.ClickSound, this.transform.position);
            if (this.paused)
            {
                this.paused = false;
            }
            else
            {
                this.paused = true;
            }

            this.waited = false;
            this.Invoke("waiting", 0.3f);
        }

        // The view and zoom buttons appear only while unpaused.
        if (!this.paused)
        {
            if (GUI.Button(new Rect(Screen.width / 10, Screen.height / 28, Screen.width / 15, Screen.height / 15), this.gameView))
            {
                PlayerMoveController moveController = (PlayerMoveController) GameObject.Find("MyPlayer").GetComponent("PlayerMoveController");
                // The new controller state picks the branch: enabled means the top view, with the
                // joysticks moved 100 units toward each other; disabled means the back view, with
                // them moved apart and the zoom button hidden.
                moveController.enabled = !moveController.enabled;
                if (moveController.enabled)
                {
                    Vector3 leftPosition = moveController.joystickLeft.transform.position;
                    leftPosition.x += 100;
                    moveController.joystickLeft.transform.position = leftPosition;
                    Vector3 rightPosition = moveController.joystickRight.transform.position;
                    rightPosition.x -= 100;
                    moveController.joystickRight.transform.position = rightPosition;
                    this.gameView = "Top";
                    this.waited1 = true;
                }
                else
                {
                    this.gameView = "Back";
                    this.waited1 = false;
                    Vector3 leftPosition = moveController.joystickLeft.transform.position;
                    leftPosition.x -= 100;
                    moveController.joystickLeft.transform.position = leftPosition;
                    Vector3 rightPosition = moveController.joystickRight.transform.position;
                    rightPosition.x += 100;
                    moveController.joystickRight.transform.position = rightPosition;
                }

                // Looked up by name on every click; flipping its waited hides or shows that
                // object's pause button, including this one's if this script is on GameObject1.
                PauseMenu otherMenu = (PauseMenu) GameObject.Find("GameObject1").GetComponent("PauseMenu");
                otherMenu.waited = !otherMenu.waited;
                this.cam1.enabled = !this.cam1.enabled;
                this.cam2.enabled = !this.cam2.enabled;
            }

            if (this.waited1 && GUI.Button(new Rect(Screen.width / 5.8f, Screen.height / 28, Screen.width / 15, Screen.height / 15), this.gameView1))
            {
                // Exact compare with 60: at 60 it zooms to 40 and yaws -5 degrees; from any other
                // value it resets to 60 and yaws +5.
                if (Camera.main.fieldOfView == 60)
                {
                    this.gameView1 = "Zoom Out";
                    Camera.main.fieldOfView = 40f;
                    Camera.main.transform.Rotate(0f, -5f, 0f);
                }
                else
                {
                    this.gameView1 = "Zoom In";
                    Camera.main.fieldOfView = 60f;
                    Camera.main.transform.Rotate(0f, 5f, 0f);
                }

                this.waited1 = false;
                this.Invoke("waiting1", 0.3f);
            }
        }

        // Draws the window while paused; the returned rect keeps any drag position.
        if (this.paused)
        {
            Time.timeScale = 0f;
            this.windowRect = GUI.Window(0, this.windowRect, this.windowFunc, "Pause Menu");
        }
    }

    public virtual void windowFunc(int id)
    {
        // The window's buttons use textfont, while OnGUI sets textfont1 at the start of each pass.
        GUI.skin.font = this.textfont;
        if (GUILayout.Button("Resume", GUILayout.Width(550), GUILayout.Height(80)))
        {
            this.paused = false;
            AudioSource.PlayClipAtPoint(this.ClickSound, this.transform.position);
        }

        if (GUILayout.Button("Reload", GUILayout.Width(550), GUILayout.Height(80)))
        {
            AudioSource.PlayClipAtPoint(this.ClickSound, this.transform.position);
            // Application.loadedLevel reloads the current scene by its index.
            Application.LoadLevel(Application.loadedLevel);
        }

        if (GUILayout.Button("MainMenu", GUILayout.Width(550), GUILayout.Height(80)))
        {
            AudioSource.PlayClipAtPoint(this.ClickSound, this.transform.position);
            Application.LoadLevel("MainMenuScene");
        }
    }
}
