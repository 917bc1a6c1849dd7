/*
 * Shows an averaged frames-per-second figure in the attached GUIText. It refreshes every
 * updateInterval seconds while show is true and blanks the text otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawFps : MonoBehaviour
{
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;
    public bool show;
    public DrawFps()
    {
        this.updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        // Without a GUIText there is nowhere to draw the counter or clear it, so the script turns
        // itself off.
        if (!this.guiText)
        {
            print("Add This Script On Gui Text Game Object # Conntroller/FpsDrawer");
            this.enabled = false;
        }
        else
        {
            this.timeleft = this.updateInterval;
        }
    }

    public virtual void Update()
    {
        if (this.show)
        {
            this.timeleft -= Time.deltaTime;
            // Time.timeScale / Time.deltaTime is this frame's rate scaled by time scale; e.g.
            // deltaTime 0.02 at scale 1 adds 50.
            this.accum += Time.timeScale / Time.deltaTime;
            this.frames++;
            if (this.timeleft <= 0f)
            {
                // The figure is the mean of the per-frame rates over the interval, not the frame
                // count divided by elapsed time.
                this.guiText.text = "FPS: " + (this.accum / this.frames).ToString("f1");
                this.timeleft = this.updateInterval;
                this.accum = 0f;
                this.frames = 0;
            }
        }
        else
        {
            this.guiText.text = string.Empty;
        }
    }
}
