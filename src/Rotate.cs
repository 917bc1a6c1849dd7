using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
		// Turns 200 degrees per second about local Z, whatever the frame rate.
		transform.Rotate(Vector3.forward * Time.deltaTime * 200);
	}
}
