/*
 * Counts down a game timer and loads the death scene when it runs out. Awake resets the remaining
 * time and the shared running flag. Update subtracts frame time and, at zero or below, sets
 * timedOut and clears gameRunning. OnGUI writes the time left as mm:ss to the GUIText, or a
 * time's-up message once timedOut is set, and then loads the scene.
 */
using UnityEngine;

[System.Serializable]
public class TimeScript : MonoBehaviour
{
	public float gameTimeAllowed = 180f;
	/// <summary>
	/// Static, so it is shared by every instance; Awake sets it again in each scene, and Update
	/// stops counting while false.
	/// </summary>
	[System.NonSerialized]
	public static bool gameRunning = true;
	public GUIText time;

	string gameMessageLabel = string.Empty;
	Rect gameMessageDisplay;
	bool timedOut = false;
	float gameTimeRemaining;


	public void Awake()
	{
		gameMessageDisplay = new Rect (Screen.width/86, Screen.height/39, Screen.width - 20, Screen.height/10);
		gameTimeRemaining = gameTimeAllowed;
		gameRunning = true;
	}

	public void OnGUI()
	{
		GUI.color = Color.yellow;
		GUI.backgroundColor = Color.black;
		string timeString = string.Empty;
		if (timedOut) {
						gameMessageLabel = "Time's up!!";
			time.text = ": " + gameMessageLabel;
						Application.LoadLevel("DeadScene");
				} else {
						// For example, 125.7 seconds truncates to 125, giving 02:05.
						timeString = string.Format ("{0:00}:{1:00}", ((int)gameTimeRemaining/60), ((int)gameTimeRemaining % 60));
						gameMessageLabel = "Time left: " + timeString;
						time.text = "Time left: " + timeString;
					
				}
		GUI.Box(gameMessageDisplay, string.Empty);


	}

	public void Update()
	{
		if (!gameRunning)
			return;
		
		gameTimeRemaining -= Time.deltaTime;
		if (gameTimeRemaining <= 0){
			timedOut = true;
						gameRunning = false;
		}

	}

}
