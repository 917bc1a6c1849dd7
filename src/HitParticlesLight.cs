/*
 * Fades the attached Light by 5 intensity units per second and destroys its game object once the
 * intensity equals zero.
 */
using System;
using UnityEngine;

[Serializable]
public class HitParticlesLight : MonoBehaviour
{
    public virtual void Update()
    {
        ((Light) this.gameObject.GetComponent(typeof(Light))).intensity = ((Light) this.gameObject.GetComponent(typeof(Light))).intensity - (Time.deltaTime * 5);
        if (((Light) this.gameObject.GetComponent(typeof(Light))).intensity == 0)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
