/*
 * Draws a toolbar of content buttons and stores the chosen index, printing it when GUI.changed
 * reports a change.
 */
using UnityEngine;
[System.Serializable]
public class GUI_ToolBar : GUI_Base{
	public GUIContent[] content = new GUIContent[]{new GUIContent(string.Empty)};
	int selectedToolBar;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		selectedToolBar = GUI.Toolbar(getRect(), selectedToolBar, content);
		if(GUI.changed) print (selectedToolBar);
	}
}
