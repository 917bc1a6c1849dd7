/*
 * Turns this object's material red while the mouse is over it and white when the mouse leaves.
 * Releasing the mouse on it quits the application if IsQuitButton is set; otherwise it writes a
 * log line.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuCode : MonoBehaviour
{
    public bool IsQuitButton;
    public virtual void OnMouseEnter()
    {
        this.renderer.material.color = Color.red;
    }

    public virtual void OnMouseExit()
    {
        this.renderer.material.color = Color.white;
    }

    public virtual void OnMouseUp()
    {
        if (this.IsQuitButton)
        {
            Application.Quit();
        }
        else
        {
            Debug.Log("acccrecrwrr");
        }
    }
}
