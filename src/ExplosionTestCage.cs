/*
 * Spawns explPrefab at this trigger's pose whenever a collider tagged Player enters.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionTestCage : MonoBehaviour{
	public GameObject explPrefab;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag == "Player")
		{
			Instantiate(explPrefab, transform.position, transform.rotation);
		}
	}
}
