/*
 * Reacts to collisions: touching an object named "Cionss" plays a sound, removes it, shows a timed
 * particle effect and adds 5 health, while touching "Sphere" saves level progress to PlayerPrefs
 * and loads the win scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Collection : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public GameObject particals;

    public float timeOut;

    public Collection()
    {
        this.timeOut = 2f;
    }

    public virtual void Start()
    {
        // Drops the first five characters of the scene name and parses the rest, so "Level3" gives
        // 3; any other suffix throws FormatException.
        int currentLevel = int.Parse(Application.loadedLevelName.Remove(0, 5));
        PlayerPrefs.SetInt("CurrentLevel", currentLevel);
    }

    public AudioClip collectSound;

    public AudioClip trasporterSound;

    public virtual IEnumerator OnCollisionEnter(Collision theCollision)
    {
        if (theCollision.gameObject.name == "Cionss")
        {
            AudioSource.PlayClipAtPoint(this.collectSound, this.transform.position);
            Destroy(theCollision.gameObject);
            GameObject instance = (GameObject)Instantiate(this.particals, this.transform.position, Quaternion.identity);
            // The effect is removed after timeOut seconds, 2 by default.
            Destroy(instance.gameObject, this.timeOut);
            float addHP = PlayerPrefs.GetFloat("PlayerHP");
            // Stored HP rises only from below 100, so 98 becomes 103; the component health below
            // has no cap.
            if (!(addHP >= 100f))
            {
                addHP += 5f;
                PlayerPrefs.SetFloat("PlayerHP", addHP);
            }

            PlayerHealthScript playerHealth = (PlayerHealthScript)GameObject.Find("MyPlayer").GetComponent("PlayerHealthScript");
            playerHealth.health = playerHealth.health + 5;
        }

        if (theCollision.gameObject.name == "Sphere")
        {
            int clearedlevel = PlayerPrefs.GetInt("LevelCleared");
            PlayerPrefs.SetInt("LevelCleared", clearedlevel + 1);
            int toStartLevel = int.Parse(Application.loadedLevelName.Remove(0, 5));
            PlayerPrefs.SetInt("CurrentLevel", toStartLevel + 1);
            Debug.Log("tostartlevel" + clearedlevel);
            Debug.Log("sdasdas" + toStartLevel);
            AudioSource.PlayClipAtPoint(this.trasporterSound, this.transform.position);
            // Because the method returns IEnumerator, Unity runs it as a coroutine, so this pause
            // can occur before the scene switch.
            yield return new WaitForSeconds(0.2f);
            Application.LoadLevel("WinScene");
        }
    }
}
