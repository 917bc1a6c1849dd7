/*
 * Draws a top-left button that mutes all game audio or, while muted, restores full volume.
 */
using UnityEngine;

[System.Serializable]
public class SoundOnOff : MonoBehaviour
{
    public void OnGUI()
    {			
        // Checking the volume first means only the matching button is drawn.
        if (AudioListener.volume != 0 && GUI.Button (new Rect (10, 10, 60, 30), "Off"))
						AudioListener.volume = 0;
				else if (AudioListener.volume == 0 && GUI.Button (new Rect (10, 10, 60, 30), "On"))
						AudioListener.volume = 1;
    }

}
