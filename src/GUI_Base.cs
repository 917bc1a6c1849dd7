/*
 * Base for the GUI_ widgets: holds skin, visibility and an ItemRect offset. getRect turns ItemRect
 * into screen coordinates snapped to an edge or the centre.
 */
using UnityEngine;
[System.Serializable]
public class GUI_Base : MonoBehaviour{
	
	public GUISkin GuiSkin;
	public SnapHorizon snapHorizon = SnapHorizon.Left;
	public SnapVertical snapVertical = SnapVertical.Top;
	public Rect ItemRect = new Rect(0,0,100,50);
	public bool visibility = true;
	public object invisible;
	
	public virtual void show()
	{
		visibility = true;
		print ("show");
	}
	
	public virtual void hide()
	{
		visibility = false;
	}
	
	public virtual Rect getRect()
	{
		Rect finalRect = default(Rect);
	
		int  h = Screen.height;
		int  w = Screen.width;
	
		finalRect.height =	ItemRect.height;
		finalRect.width =	ItemRect.width;
	
		switch(snapHorizon) {
			case SnapHorizon.Left:
				finalRect.x = ItemRect.x;
				break;
			case SnapHorizon.Right:
				// For Right, ItemRect.x is an offset from the right edge: on an 800-wide screen, x
				// -10 and width 100 give 690.
				finalRect.x = w + ItemRect.x - ItemRect.width;
				break;
			case SnapHorizon.Center:
				// w/2 is integer division, so odd screen widths round down before centring.
				finalRect.x = w/2 - ItemRect.width/2 + ItemRect.x;
				break;
		}
	
		switch(snapVertical) {
			case SnapVertical.Top:
				finalRect.y =	ItemRect.y;
				break;
			case SnapVertical.Bottom:
				finalRect.y =	h + ItemRect.y - ItemRect.height;
				break;
			case SnapVertical.Middle:
				finalRect.y =	h/2 - ItemRect.height/2 + ItemRect.y;
				break;
		}
		return finalRect;
	}
	
}
