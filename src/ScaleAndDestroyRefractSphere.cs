/*
 * Grows toward a uniform maxScale, closing deltaTime*scaleSpeed of the remaining gap each frame,
 * and destroys itself lifetime seconds after Start.
 */
using UnityEngine;

[System.Serializable]
public class ScaleAndDestroyRefractSphere : MonoBehaviour
{
	public float maxScale = 5.0f;
	public float scaleSpeed = 2.0f;
	public float lifetime = 2.0f;
	
	public virtual void Start()
	{
		Destroy(gameObject, lifetime);
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(1.0f, 1.0f, 1.0f)*maxScale, Time.deltaTime * scaleSpeed);
	}
}
