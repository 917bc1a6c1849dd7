using System;
using UnityEngine;

[Serializable]
public class Puasse : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.Box(new Rect((float) 10, (float) 10, (float) 100, (float) 90), "Loader Menu");
        if (GUI.Button(new Rect((float) 20, (float) 40, (float) 80, (float) 20), "Level 1"))
        {
            // Scenes load by build index, so build settings order decides what each button opens.
            Application.LoadLevel(1);
        }

        if (GUI.Button(new Rect((float) 20, (float) 70, (float) 80, (float) 20), "Level 2"))
        {
            Application.LoadLevel(2);
        }
    }
}
