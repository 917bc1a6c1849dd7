/*
 * Waits seven seconds after the scene starts, then loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WelcomeScene : MonoBehaviour {

    public IEnumerator Start () {
        yield return new WaitForSeconds(7);
        Application.LoadLevel("MainMenuScene");
	}
}
