/*
 * Counts time down each frame. Once it falls below zero, the object is destroyed, after spawning
 * destroyParticle at its pose if set and detaching children when asked.
 */
using UnityEngine;

[System.Serializable]
public class AutoDestroy : MonoBehaviour {
	public float time = 0.0f;
	public Transform destroyParticle;
	public bool detachChildren = false;
	public bool destroyChildren = false;
	
	
	public virtual void Update () {
	time -= Time.deltaTime;
	
	if (time < 0)
		{
		if (destroyParticle != null)
			{
			if (detachChildren)
				transform.DetachChildren();
		 	Instantiate(destroyParticle,transform.position,transform.rotation);
			Destroy(this.gameObject);
			}		
		if (destroyParticle == null)
			{
			if (detachChildren)
				transform.DetachChildren();
			
			// destroyChildren only takes effect when no particle is set. GetComponentsInChildren
			// also returns this object's own Transform.
			if (destroyChildren) {
				foreach (Transform child in this.gameObject.GetComponentsInChildren(typeof(Transform)))
					
				Destroy(child.gameObject);
				}
			
			Destroy(this.gameObject);
			
			
			}
		}
	}
}
