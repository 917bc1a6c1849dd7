/*
 * Single-line field limited to ItemMaxChar characters that writes its edits back into content.
 */
using UnityEngine;
[System.Serializable]
public class GUI_TextField : GUI_Base{
	public int ItemMaxChar = 20;
	public string content = string.Empty;

	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		content = GUI.TextField(getRect(), content , ItemMaxChar);		
	}
}
