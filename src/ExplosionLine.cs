/*
 * Goes inactive on the first Update after frames Updates since enabling; with 2, that is the
 * third.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionLine : MonoBehaviour{
	public int frames = 2;
	private int _frames;
		
	public virtual void OnEnable()
	{
		_frames = 0;	
	}
	
	public virtual void Update()
	{
		_frames++;
		if(_frames > frames) 
			gameObject.SetActive(false);
	}	
}
