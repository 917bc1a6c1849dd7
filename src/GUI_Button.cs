/*
 * Draws a button at the snapped rect and prints pressed on the pass it is clicked.
 */
using UnityEngine;
[System.Serializable]
public class GUI_Button : GUI_Base{
	public GUIContent content = new GUIContent(string.Empty);
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		if(GUI.Button(getRect(),content))
			print ("pressed");
	}
}
