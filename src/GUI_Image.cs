using UnityEngine;
[System.Serializable]
public class GUI_Image : GUI_Base{
	public Texture content;
	public float alpha;
	
	public virtual void OnGUI()
	{
		GUI.skin = GuiSkin;
		
		// StretchToFill ignores aspect and fills the whole snapped rect, and true turns on alpha
		// blending.
		GUI.DrawTexture(getRect(),content,ScaleMode.StretchToFill,true,alpha);
	}
}
