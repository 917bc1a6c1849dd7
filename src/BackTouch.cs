/*
 * When the first touch begins on the GUITexture of the object named Back, plays backSound here and
 * loads MainMenuScene.
 */
using UnityEngine;
[System.Serializable]
public class BackTouch : MonoBehaviour {

	public AudioClip backSound;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.touchCount > 0) 
		{
		Touch myTouch = Input.touches[0];
		
			if (myTouch.phase == TouchPhase.Began) 
			{
			
			if(GameObject.Find("Back").guiTexture.HitTest(myTouch.position))

			{
			AudioSource.PlayClipAtPoint(backSound,transform.position);
			Application.LoadLevel("MainMenuScene");	
			}
			}
		}		
	}
}
