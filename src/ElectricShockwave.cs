/*
 * Each time the object is enabled, a coroutine deactivates it after autoDisableAfter seconds.
 */
using UnityEngine;

[System.Serializable]
public class ElectricShockwave : MonoBehaviour{
	public float autoDisableAfter = 2;
	
	public virtual void OnEnable()
	{
		StartCoroutine(DeactivateCoroutine(autoDisableAfter));
	}
	
	public virtual System.Collections.IEnumerator DeactivateCoroutine(float t)
	{
		yield return new WaitForSeconds(t);
		gameObject.SetActive(false);
	}	
}
