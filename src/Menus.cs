/*
 * Lays out an immediate-mode GUI group at the top-left corner: a 400 by 300 box holding two
 * labelled boxes and two buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class Menus : MonoBehaviour
{
    public virtual void Main()
    {
        // Rects drawn before EndGroup are measured from the group's corner.
        GUI.BeginGroup(new Rect(0, 0, 400, 300));
        GUI.Box(new Rect(0, 0, 400, 300), "all");
        GUI.Box(new Rect(96, 20, 200, 200), "nowww");
        GUI.Box(new Rect(96, 222, 200, 20), "TestMap");
        if (GUI.Button(new Rect(15, 250, 180, 40), "start level"))
        {
        }

        if (GUI.Button(new Rect(205, 250, 180, 40), "go back"))
        {
            Component mainMenuScript = this.GetComponent("MainMenuScript");
            Component mapMenuScript = this.GetComponent("MapMenuScript");
        }

        GUI.EndGroup();
    }
}
