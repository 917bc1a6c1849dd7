using UnityEngine;
[System.Serializable]
public class GUI_Image : GUI_Base{
	public Texture content;
	public float alpha = 1f;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		// StretchToFill ignores aspect and fills the whole snapped rect, and true turns on alpha
		// blending. alpha goes in through GUI.color.
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture(getRect(),content,ScaleMode.StretchToFill,true);
	}
}
