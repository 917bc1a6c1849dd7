using UnityEngine;

/// <summary>
/// The player's touch movement. PauseMenu and CameraScript switch it off and on, and PauseMenu
/// slides its two joysticks aside while it is off.
/// </summary>
[System.Serializable]
public class PlayerMoveController : MonoBehaviour {
	public GameObject joystickLeft;
	public GameObject joystickRight;
}
