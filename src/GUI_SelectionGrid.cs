/*
 * Draws content as a grid elementsInRow wide and keeps the returned choice in selectedIndex, which
 * starts at entry 0.
 */
using UnityEngine;
[System.Serializable]
public class GUI_SelectionGrid : GUI_Base{
	public int elementsInRow = 1;
	public GUIContent[] content =new GUIContent[]{new GUIContent(string.Empty)};
	int selectedIndex = 0;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		selectedIndex = GUI.SelectionGrid(getRect(), selectedIndex, content, elementsInRow);
	}
}
