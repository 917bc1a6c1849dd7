using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public virtual void OnGUI()
    {
        // Three fixed-pixel buttons 50 pixels apart at x 400. Each click only logs.
        if (GUI.Button(new Rect((float) 400, (float) 100, (float) 80, (float) 30), "Play Game"))
        {
            Debug.Log("You clicked the button!");
        }

        if (GUI.Button(new Rect((float) 400, (float) 150, (float) 80, (float) 30), "About"))
        {
            Debug.Log("About!");
        }

        if (GUI.Button(new Rect((float) 400, (float) 200, (float) 80, (float) 30), "Exit"))
        {
            Debug.Log("Exit");
        }
    }
}
