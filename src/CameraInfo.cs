/*
 * Stores a depth texture mode, a rendering path and a post-effect count as fields on a GameObject
 * that must have a Camera.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("Image Effects/Camera Info")]
[Serializable]
public class CameraInfo : MonoBehaviour
{
    public DepthTextureMode currentDepthMode;
    public RenderingPath currentRenderPath;
    public int recognizedPostFxCount;
}
