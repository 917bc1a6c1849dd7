/*
 * Starts with cam1 on and cam2 off. A touch beginning on the Button GUITexture swaps the cameras
 * and flips PlayerMoveController and PauseMenu.waited.
 */
using UnityEngine;
[System.Serializable]
public class CameraScript : MonoBehaviour {
	public Camera cam1;
	public Camera cam2;
	
	// Use this for initialization
	public virtual void Start () {
	cam1.enabled =true;
	cam2.enabled =false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (Input.touchCount > 0) 
		{
		Touch myTouch = Input.touches[0];
		
			if (myTouch.phase == TouchPhase.Began) 
			{
			
			if(GameObject.Find("Button").guiTexture.HitTest(myTouch.position))

		{
				PlayerMoveController controller = (PlayerMoveController)GameObject.Find("MyPlayer").GetComponent("PlayerMoveController");
				// Each flag is toggled rather than set, so two presses restore every one.
				controller.enabled = !(controller.enabled);
	
				PauseMenu pausemenu = (PauseMenu)GameObject.Find("GameObject1").GetComponent("PauseMenu");
				pausemenu.waited= !(pausemenu.waited);

				cam1.enabled =! cam1.enabled;
				cam2.enabled =! cam2.enabled;
		}
		}
	
		}
	
	}
}
