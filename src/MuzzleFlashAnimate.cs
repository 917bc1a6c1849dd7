/*
 * Each frame sets a random uniform scale from 0.5 to 1.5 and a random z roll from 0 to 90 degrees.
 */
using UnityEngine;

[System.Serializable]
public class MuzzleFlashAnimate : MonoBehaviour{
	
	public virtual void Update()
	{
		transform.localScale = Vector3.one * Random.Range(0.5f, 1.5f);
		Vector3 angles = transform.localEulerAngles;
		angles.z = Random.Range(0f, 90f);
		transform.localEulerAngles = angles;
	}
}
