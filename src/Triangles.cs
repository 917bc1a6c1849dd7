/*
 * Builds a set of meshes with one triangle per cell of a totalWidth by totalHeight grid, cached in
 * static fields shared by every caller. Each triangle's three vertices share the cell's position
 * in -1..1 at z 1. uv gives the corners (0,0), (1,0) and (0,1), and uv2 holds the cell's 0..1 grid
 * coordinate. GetMeshes returns the cache when the cell count is unchanged. Otherwise it calls
 * Cleanup and rebuilds, at most 21666 triangles per mesh.
 */
using System;
using UnityEngine;

[Serializable]
public class Triangles : MonoBehaviour
{
    [NonSerialized]
    public static Mesh[] meshes;
    [NonSerialized]
    public static int currentTris;

    /// <summary>
    /// An empty array, as built when the grid has zero cells, still counts as present.
    /// </summary>
    public static bool HasMeshes()
    {
        if (null == meshes)
        {
            return false;
        }

        foreach (Mesh ms in meshes)
        {
            if (null == ms)
            {
                return false;
            }
        }

        return true;
    }

    public static void Cleanup()
    {
        if (null == meshes)
        {
            return;
        }

        for (int i = 0; i < meshes.Length; i++)
        {
            if (null != meshes[i])
            {
                UnityEngine.Object.DestroyImmediate(meshes[i]);
                meshes[i] = null;
            }
        }

        meshes = null;
    }

    public static Mesh[] GetMeshes(int totalWidth, int totalHeight)
    {
        // Only the product of width and height is compared, so grids with the same cell count
        // reuse the cached meshes.
        if (HasMeshes() && (currentTris == (totalWidth * totalHeight)))
        {
            return meshes;
        }
        else
        {
            // 21666 triangles at 3 vertices each is 64998 vertices per mesh.
            int maxTris = 21666;
            int instanceCount = totalWidth * totalHeight;
            currentTris = instanceCount;
            // e.g. 300 by 100 gives 30000 triangles and ceil(30000 / 21666) = 2 meshes, holding
            // 21666 and 8334.
            int meshCount = Mathf.CeilToInt((1.0f * instanceCount) / (1.0f * maxTris));
            Cleanup();
            meshes = new Mesh[meshCount];
            int meshIndex = 0;
            for (int triOffset = 0; triOffset < instanceCount; triOffset += maxTris)
            {
                int trisPerMesh = Mathf.FloorToInt(Mathf.Clamp(instanceCount - triOffset, 0, maxTris));
                meshes[meshIndex] = GetMesh(trisPerMesh, triOffset, totalWidth, totalHeight);
                meshIndex++;
            }

            return meshes;
        }
    }

    public static Mesh GetMesh(int triCount, int triOffset, int totalWidth, int totalHeight)
    {
        Mesh m = new Mesh();
        // With DontSave the mesh is neither saved with the scene nor unloaded with it; Cleanup
        // destroys it explicitly.
        m.hideFlags = HideFlags.DontSave;
        Vector3[] v = new Vector3[triCount * 3];
        Vector2[] uv = new Vector2[triCount * 3];
        Vector2[] uv2 = new Vector2[triCount * 3];
        int[] triangles = new int[triCount * 3];
        for (int i = 0; i < triCount; i++)
        {
            int i3 = i * 3;
            int index = triOffset + i;
            // e.g. with width 300 and height 100, index 450 is column 150, so x 0.5, and row 1, so
            // y 0.01.
            float x = Mathf.Floor(index % totalWidth) / totalWidth;
            float y = Mathf.Floor(index / totalWidth) / totalHeight;
            Vector3 tpos = new Vector3((x * 2) - 1, (y * 2) - 1, 1);
            v[i3 + 0] = tpos;
            v[i3 + 1] = tpos;
            v[i3 + 2] = tpos;
            uv[i3 + 0] = new Vector2(0, 0);
            uv[i3 + 1] = new Vector2(1, 0);
            uv[i3 + 2] = new Vector2(0, 1);
            uv2[i3 + 0] = new Vector2(x, y);
            uv2[i3 + 1] = new Vector2(x, y);
            uv2[i3 + 2] = new Vector2(x, y);
            // Vertices are never shared, so each index simply points at its own vertex.
            triangles[i3 + 0] = i3 + 0;
            triangles[i3 + 1] = i3 + 1;
            triangles[i3 + 2] = i3 + 2;
        }

        m.vertices = v;
        m.triangles = triangles;
        m.uv = uv;
        m.uv2 = uv2;
        return m;
    }
}
