/*
 * Draws content as a label at the snapped rect, only while visibility is true.
 */
using UnityEngine;
[System.Serializable]
public class GUI_Label : GUI_Base{
	public GUIContent content = new GUIContent(string.Empty);

	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		if(visibility)
		GUI.Label(getRect(),content);		
	}
	
	
}
