using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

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
        string value = Application.loadedLevelName;
        int currentLevel = int.Parse(value.Remove(0, 5));
        PlayerPrefs.SetInt("CurrentLevel", currentLevel);
    }

    public AudioClip collectSound;

    public AudioClip trasporterSound;

    public virtual IEnumerator OnCollisionEnter(Collision theCollision)
    {
        if (((UnityEngine.Object)theCollision.gameObject).name == "Cionss")
        {
            AudioSource.PlayClipAtPoint(this.collectSound, this.transform.position);
            UnityEngine.Object.Destroy((UnityEngine.Object)theCollision.gameObject);
            GameObject instance = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)this.particals, this.transform.position, Quaternion.identity);
            UnityEngine.Object.Destroy((UnityEngine.Object)instance.gameObject, this.timeOut);
            float addHP = PlayerPrefs.GetFloat("PlayerHP");
            if (!(addHP >= 100f))
            {
                addHP += 5f;
                PlayerPrefs.SetFloat("PlayerHP", addHP);
            }

            PlayerHealthScript playerMoveController = (PlayerHealthScript)GameObject.Find("MyPlayer").GetComponent("PlayerHealthScript");
            playerMoveController.health = playerMoveController.health + 5;
        }

        if (((UnityEngine.Object)theCollision.gameObject).name == "Sphere")
        {
            int clearedlevel = PlayerPrefs.GetInt("LevelCleared");
            PlayerPrefs.SetInt("LevelCleared", clearedlevel + 1);
            string value = Application.loadedLevelName;
            int toStartLevel = int.Parse(value.Remove(0, 5));
            PlayerPrefs.SetInt("CurrentLevel", toStartLevel + 1);
            Debug.Log(RuntimeServices.op_Addition("tostartlevel", clearedlevel));
            Debug.Log(RuntimeServices.op_Addition("sdasdas", toStartLevel));
            AudioSource.PlayClipAtPoint(this.trasporterSound, this.transform.position);
            yield return new WaitForSeconds(0.2f);
            Application.LoadLevel("WinScene");
        }
    }
}
