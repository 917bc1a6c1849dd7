/*
 * Serializable data holding a GameObject with delay, hqOnly flag and yOffset.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionPart{
	
	public GameObject gameObject;//prefab
	public float delay = 0;
	public bool hqOnly = false;
	public float yOffset;
	
	public ExplosionPart(){}
}
