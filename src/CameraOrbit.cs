/*
 * Each LateUpdate turns the camera toward target, either easing or snapping, then puts it 90 units
 * straight above the target.
 */
using UnityEngine;

[System.Serializable]
public class CameraOrbit : MonoBehaviour {
	
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;
	
	public virtual void LateUpdate () {
		if (target) {
			if (smooth)
			{
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				// The Slerp factor is deltaTime*damping, so with damping 6 at 60 fps a tenth of
				// the remaining angle closes each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
			{
				// Just lookat
				transform.LookAt(target);			
			}
			Vector3 position = transform.position;
			position.y = target.position.y + 90;
 			position.x = target.position.x ;
			position.z = target.position.z ;
			transform.position = position;

		}
	}
	
	public virtual void Start () {
		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
