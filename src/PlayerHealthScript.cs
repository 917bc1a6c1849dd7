/*
 * Holds a health value, 100 by default, and writes it to PlayerPrefs under PlayerHP when the
 * component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerHealthScript : MonoBehaviour
{
    public float health;
    public PlayerHealthScript()
    {
        this.health = 100f;
    }

    public virtual void Start()
    {
        PlayerPrefs.SetFloat("PlayerHP", this.health);
    }

    public virtual void Update()
    {
    }
}
