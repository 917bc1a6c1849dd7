/*
 * Draws a small Loader Menu box at the top-left with two buttons that load the scenes at build
 * index 1 and 2.
 */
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
        GUI.Box(new Rect(10, 10, 100, 90), "Loader Menu");
        if (GUI.Button(new Rect(20, 40, 80, 20), "Level 1"))
        {
            Application.LoadLevel(1);
        }

        if (GUI.Button(new Rect(20, 70, 80, 20), "Level 2"))
        {
            Application.LoadLevel(2);
        }
    }
}
