/*
 * Toggles a pause state when the first touch begins on the GUITexture of the object named Pause,
 * and copies that state into Time.timeScale every frame. A 0.3-second lockout, set by the waited
 * flag and cleared by invoking waiting, keeps one tap from toggling twice. While paused, OnGUI
 * shows a draggable window with buttons to resume, load the Level1 or Levels scenes, or quit.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseButtonTouch : MonoBehaviour
{
    public GUISkin myskin;
    public Rect windowRect;
    public bool paused;
    public bool waited;
    public PauseButtonTouch()
    {
        this.waited = true;
    }

    public virtual void Start()
    {
        this.windowRect = new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 100, 400, 240);
    }

    public virtual void waiting()
    {
        this.waited = true;
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if ((touch.phase == TouchPhase.Began) && this.waited)
            {
                if (GameObject.Find("Pause").guiTexture.HitTest(touch.position))
                {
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
            }
        }

        // timeScale follows paused every frame, so Resume in the window takes effect on the next
        // Update.
        if (this.paused)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    public virtual void OnGUI()
    {
        if (this.paused)
        {
            Time.timeScale = 0f;
            // GUI.Window returns the rect after any drag, so storing it keeps the window where the
            // user moved it.
            this.windowRect = GUI.Window(0, this.windowRect, this.windowFunc, "Pause Menu");
        }
    }

    public virtual void windowFunc(int id)
    {
        if (GUILayout.Button("Resume", GUILayout.Width(380), GUILayout.Height(50)))
        {
            this.paused = false;
        }

        if (GUILayout.Button("Reload", GUILayout.Width(380), GUILayout.Height(50)))
        {
            Application.LoadLevel("Level1");
        }

        if (GUILayout.Button("Options", GUILayout.Width(380), GUILayout.Height(50)))
        {
            Application.LoadLevel("Levels");
        }

        if (GUILayout.Button("Quit", GUILayout.Width(380), GUILayout.Height(50)))
        {
            Application.Quit();
        }
    }
}
