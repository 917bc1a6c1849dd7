/*
 * Main collects every object tagged Enemy into cubes.
 */
using UnityEngine;

[System.Serializable]
public class CionsList : MonoBehaviour {

	public GameObject[] cubes; 
	
	public virtual void Main () {
	cubes = GameObject.FindGameObjectsWithTag("Enemy");
	}
}
