/*
 * Draws one button that switches the main camera between a 60-degree and a 40-degree field of
 * view, yawing it 5 degrees with each switch.
 */
using System;
using UnityEngine;

[Serializable]
public class FrontCamera : MonoBehaviour
{
    public string gameView1;
    public FrontCamera()
    {
        this.gameView1 = "Front View";
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 13, Screen.height / 15), this.gameView1))
        {
            // Exact compare with 60: any other field of view takes the else path, resetting to 60
            // and yawing +5.
            if (Camera.main.fieldOfView == 60)
            {
                this.gameView1 = "Normal View";
                Camera.main.fieldOfView = 40f;
                Camera.main.transform.Rotate(0f, -5f, 0f);
            }
            else
            {
                this.gameView1 = "Front View";
                Camera.main.fieldOfView = 60f;
                Camera.main.transform.Rotate(0f, 5f, 0f);
            }
        }
    }
}
