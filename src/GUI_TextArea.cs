/*
 * Multi-line text box whose edits are written back into content on each pass.
 */
using UnityEngine;
[System.Serializable]
public class GUI_TextArea : GUI_Base{
	public string content = string.Empty;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		content = GUI.TextArea(getRect(),content);
	}
}
