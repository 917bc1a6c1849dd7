/*
 * Gives this object and its active descendants the tag set in the Inspector, once at start.
 */
using UnityEngine;

[System.Serializable]
public class RaggdollSetup : MonoBehaviour
{
    public string tagToSet;
    // Use this for initialization
    public void Start()
    {
        gameObject.tag = tagToSet;

        // Inactive children are left out, so they keep their old tag.
        Transform[] transforms = gameObject.GetComponentsInChildren<Transform>();

        foreach (Transform t in transforms)
        
            t.gameObject.tag = tagToSet;
        
    }
}
