/*
 * Through DidPause, enables the target behaviour while paused and disables it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class EnableWhenPaused : MonoBehaviour
{
    public MonoBehaviour target;
    public virtual void DidPause(bool pause)
    {
        this.target.enabled = pause;
    }
}
