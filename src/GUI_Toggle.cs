/*
 * Draws a checkbox labelled with content and keeps its state in value, which starts unchecked.
 */
using UnityEngine;
[System.Serializable]
public class GUI_Toggle : GUI_Base{
	public GUIContent content = new GUIContent(string.Empty);
	bool value = false;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		value = GUI.Toggle(getRect(), value, content);
	}
}
