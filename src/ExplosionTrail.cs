/*
 * Flies along a random direction whose y starts at 1.25 and drops 1 per second. It disables itself
 * once falling at or below y -1.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionTrail : MonoBehaviour{
	private Vector3 _dir;
	
	public virtual void OnEnable()
	{
		_dir = Random.onUnitSphere;
		_dir.y = 1.25f;
	}
	
	public virtual void Update()
	{
		transform.position += _dir * Time.deltaTime * 5.5f;
		_dir.y -= Time.deltaTime;
		
		if(_dir.y < 0 && transform.position.y <= -1) 
			enabled = false;
	}	
}
