/*
 * Spins about its local z axis at 200 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class RotateGem : MonoBehaviour {
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		transform.Rotate(Vector3.forward * Time.deltaTime * 200);
	}
}
