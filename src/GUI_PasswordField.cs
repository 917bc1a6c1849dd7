/*
 * Masked text field showing asterisks, capped at ItemMaxChar; edits are stored back into content.
 */
using UnityEngine;
[System.Serializable]
public class GUI_PasswordField : GUI_Base{
	public string content = string.Empty;
	public int ItemMaxChar = 20;

	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		content = GUI.PasswordField(getRect(), content, "*"[0] , ItemMaxChar);		
	
	}
	
	
}
