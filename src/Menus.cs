using System;
using UnityEngine;

[Serializable]
public class Menus : MonoBehaviour
{
    public virtual void Main()
    {
        // Every rect is in fixed pixels inside a 400 by 300 area, regardless of screen size.
        GUI.BeginGroup(new Rect((float) 0, (float) 0, (float) 400, (float) 300));
        GUI.Box(new Rect((float) 0, (float) 0, (float) 400, (float) 300), "all");
        GUI.Box(new Rect((float) 96, (float) 20, (float) 200, (float) 200), "nowww");
        GUI.Box(new Rect((float) 96, (float) 222, (float) 200, (float) 20), "TestMap");
        if (GUI.Button(new Rect((float) 15, (float) 250, (float) 180, (float) 40), "start level"))
        {
        }

        if (GUI.Button(new Rect((float) 205, (float) 250, (float) 180, (float) 40), "go back"))
        {
            Component mainMenuScript;
            Component mapMenuScript;
            // Looking up a component by its name string yields null if none is attached.
            mainMenuScript = this.GetComponent("MainMenuScript");
            mapMenuScript = this.GetComponent("MapMenuScript");
        }

        GUI.EndGroup();
    }
}
