/*
 * Draws three buttons at x 400, spaced 50 pixels apart, each of which only writes a line to the
 * log when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(400, 100, 80, 30), "Play Game"))
        {
            Debug.Log("You clicked the button!");
        }

        if (GUI.Button(new Rect(400, 150, 80, 30), "About"))
        {
            Debug.Log("About!");
        }

        if (GUI.Button(new Rect(400, 200, 80, 30), "Exit"))
        {
            Debug.Log("Exit");
        }
    }
}
