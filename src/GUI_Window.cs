using UnityEngine;

[System.Serializable]
public class GUI_Window : GUI_Base{
	int windowId;
	public GUIContent content = new GUIContent(string.Empty);
	public int objects = 0;
	
	public virtual void Awake()
	{
		Object[] windows = FindObjectsOfType(typeof(GUI_Window));
		int maxId = 0;
		
		foreach(GUI_Window c in windows)
			maxId = Mathf.Max(maxId, c.windowId);
		
		// Ids are distinct among all windows in the scene. The first to wake gets 1 and the next
		// gets 2.
		windowId = maxId +1;
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		GUI.Window (windowId,getRect(),fillWindow,content);

	}
	
	public virtual void fillWindow(int winId)
	{
	
	}
}
