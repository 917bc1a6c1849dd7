/*
 * Builds a set of meshes with one quad per cell of a totalWidth by totalHeight grid and caches
 * them in static fields shared by every caller. All four vertices of a quad sit at the cell's
 * position, mapped to -1..1 at z 1. uv marks each corner from (0,0) to (1,1), and uv2 carries the
 * cell's 0..1 grid coordinate. GetMeshes reuses the cache when the cell count matches. Otherwise
 * it destroys the cache with Cleanup and rebuilds it, spreading the quads over meshes of at most
 * 10833 each.
 */
using System;
using UnityEngine;

[Serializable]
public class Quads : MonoBehaviour
{
    [NonSerialized]
    public static Mesh[] meshes;
    [NonSerialized]
    public static int currentQuads;

    /// <summary>
    /// True only if the array exists and has no null entry; an empty array, as built for zero
    /// cells, counts as present.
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
        // The cache check compares only the product width times height, not the two dimensions.
        if (HasMeshes() && (currentQuads == (totalWidth * totalHeight)))
        {
            return meshes;
        }
        else
        {
            // 10833 quads at 4 vertices each is 43332 vertices per mesh.
            int maxQuads = 10833;
            int instanceCount = totalWidth * totalHeight;
            currentQuads = instanceCount;
            // e.g. a 200 by 100 grid gives 20000 quads, so ceil(20000 / 10833) = 2 meshes.
            int meshCount = Mathf.CeilToInt((1.0f * instanceCount) / (1.0f * maxQuads));
            Cleanup();
            meshes = new Mesh[meshCount];
            int meshIndex = 0;
            for (int quadOffset = 0; quadOffset < instanceCount; quadOffset += maxQuads)
            {
                // Continuing the example: offset 0 takes 10833 quads, and offset 10833 takes the
                // remaining 9167.
                int quadsPerMesh = Mathf.FloorToInt(Mathf.Clamp(instanceCount - quadOffset, 0, maxQuads));
                meshes[meshIndex] = GetMesh(quadsPerMesh, quadOffset, totalWidth, totalHeight);
                meshIndex++;
            }

            return meshes;
        }
    }

    public static Mesh GetMesh(int quadCount, int quadOffset, int totalWidth, int totalHeight)
    {
        Mesh m = new Mesh();
        // DontSave keeps the mesh out of scene saving and unloading, so Cleanup's DestroyImmediate
        // is what frees it.
        m.hideFlags = HideFlags.DontSave;
        Vector3[] v = new Vector3[quadCount * 4];
        Vector2[] uv = new Vector2[quadCount * 4];
        Vector2[] uv2 = new Vector2[quadCount * 4];
        int[] triangles = new int[quadCount * 6];
        for (int i = 0; i < quadCount; i++)
        {
            int i4 = i * 4;
            int i6 = i * 6;
            int index = quadOffset + i;
            // Column is index % width and row is index / width, each scaled to 0..1; e.g. with a
            // 200 by 100 grid, index 450 is column 50, x 0.25, and row 2, y 0.02.
            float x = Mathf.Floor(index % totalWidth) / totalWidth;
            float y = Mathf.Floor(index / totalWidth) / totalHeight;
            // Maps 0..1 onto -1..1, so the last column lands at 1 - 2/width rather than 1.
            Vector3 tpos = new Vector3((x * 2) - 1, (y * 2) - 1, 1);
            v[i4 + 0] = tpos;
            v[i4 + 1] = tpos;
            v[i4 + 2] = tpos;
            v[i4 + 3] = tpos;
            uv[i4 + 0] = new Vector2(0, 0);
            uv[i4 + 1] = new Vector2(1, 0);
            uv[i4 + 2] = new Vector2(0, 1);
            uv[i4 + 3] = new Vector2(1, 1);
            uv2[i4 + 0] = new Vector2(x, y);
            uv2[i4 + 1] = new Vector2(x, y);
            uv2[i4 + 2] = new Vector2(x, y);
            uv2[i4 + 3] = new Vector2(x, y);
            // Triangles (0,1,2) and (1,2,3) cover the four corners whose uv values are set above.
            triangles[i6 + 0] = i4 + 0;
            triangles[i6 + 1] = i4 + 1;
            triangles[i6 + 2] = i4 + 2;
            triangles[i6 + 3] = i4 + 1;
            triangles[i6 + 4] = i4 + 2;
            triangles[i6 + 5] = i4 + 3;
        }

        m.vertices = v;
        m.triangles = triangles;
        m.uv = uv;
        m.uv2 = uv2;
        return m;
    }
}
