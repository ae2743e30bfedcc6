/*
 * Builds a combined copy of the object's rendered meshes, anchors it on the ground below the
 * object, and draws it with the "Stein/DynamicShadowMap" material as a shadow. Start creates a
 * hidden, separate GameObject with its own mesh, renderer and material and bakes it once. Update
 * rebakes at most once per interval while the first child SkinnedMeshRenderer is visible and the
 * static IsEnable switch is on, and deactivates the shadow object otherwise. OnEnable and
 * OnDisable copy the component's enabled state onto that object, and OnDestroy frees the mesh, the
 * object and the material.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class DynamicShadow:MonoBehaviour
{
    /// <summary>
    /// Layer names given to LayerMask.GetMask for the downward raycast that finds the ground point
    /// under the object; if nothing on these layers is hit, the object's own pivot is used.
    /// </summary>
    public string[] terrains = new string[] { "Terrain", "T4M" };

    private GameObject shadow;
    private MeshFilter meshFilter;
    private Material material;
    private SkinnedMeshRenderer mRenderer;
    private float lastTime = 0;
    /// <summary>
    /// Minimum seconds between rebakes; 0.033 allows about 30 rebakes per second at most, however
    /// high the frame rate.
    /// </summary>
    private float interval = 0.033f;
    /// <summary>
    /// Copied into the material's _Color only inside CreateShadow, so changing it after Start does
    /// not affect an existing shadow.
    /// </summary>
    public Color shadowColor = new Color(0, 0, 0, 0.6f);

    /// <summary>
    /// Static, so one assignment turns shadow rebaking on or off for every instance; Update checks
    /// it each frame.
    /// </summary>
    public static bool IsEnable = true;

    virtual protected void CreateShadow()
    {
        try
        {
            shadow = new GameObject("Shadow");
            // The shadow object is hidden from the hierarchy view and takes the owner's layer, so
            // the same camera culling masks apply to it.
            shadow.hideFlags = HideFlags.HideInHierarchy;
            shadow.layer = this.gameObject.layer;
            meshFilter = shadow.AddComponent<MeshFilter>();
            // This mesh belongs to the component and is overwritten by every BakeMesh;
            // DeleteShadow destroys it explicitly.
            meshFilter.sharedMesh = new Mesh();
            // The first bake runs here because it needs shadow and meshFilter already set, and it
            // comes before the renderer and material are added.
            BakeMesh();

            MeshRenderer mr = shadow.AddComponent<MeshRenderer>();
            mr.shadowCastingMode = ShadowCastingMode.Off;

            material = new Material(Shader.Find("Stein/DynamicShadowMap"));
            material.SetColor("_Color", shadowColor);
            mr.sharedMaterial = material;
        }
        catch (Exception)
        {
        }
    }

    virtual protected void DeleteShadow()
    {
        // The mesh goes before the shadow object, whose filter compares as null once it is gone.
        if (meshFilter != null && meshFilter.sharedMesh != null)
        {
            DestroyImmediate(meshFilter.sharedMesh);
            meshFilter = null;
        }

        if (shadow != null)
        {
            // Destroying the object also removes its MeshFilter and MeshRenderer components, but
            // not the mesh and material assets, which are freed in their own steps.
            DestroyImmediate(shadow);
            shadow = null;
        }

        // The material was created with new Material, so it is not owned by any GameObject and has
        // to be destroyed separately.
        if (material != null)
        {
            DestroyImmediate(material);
            material = null;
        }
    }

    virtual protected void OnEnable()
    {
        // On the first enable shadow is still null, because Start creates it only after OnEnable
        // has run.
        if (shadow != null)
        {
            shadow.SetActive(true);
        }
    }

    virtual protected void OnDisable()
    {
        if (shadow != null)
        {
            shadow.SetActive(false);
        }
    }

    /// <summary>
    /// Caches the first SkinnedMeshRenderer in the children and reports whether a camera currently
    /// renders it; with none found it returns false, so an object that has only MeshFilters is
    /// never rebaked or shown by Update.
    /// </summary>
    protected bool IsVisible
    {
        get
        {
            if (mRenderer == null)
            {
                mRenderer = this.GetComponentInChildren<SkinnedMeshRenderer>();
            }
            return mRenderer != null ? mRenderer.isVisible : false;
        }
    }

    protected void Start()
    {
        if (shadow == null)
        {
            CreateShadow();
        }
    }

    protected void OnDestroy()
    {
        DeleteShadow();
    }

    /// <summary>
    /// Bakes every child skinned renderer's current pose into a temporary mesh, adds the shared
    /// meshes of all child MeshFilters, and combines them into the shadow mesh with positions
    /// relative to the ground point. The shadow object is then placed at that point, so for example
    /// a renderer at (5, 1.2, 3) with ground hit (5, 0, 3) is stored at offset (0, 1.2, 0) and ends
    /// up back at its world position.
    /// </summary>
    protected virtual void BakeMesh()
    {
        try
        {
            SkinnedMeshRenderer[] skms = this.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
            MeshFilter[] mfs = this.transform.GetComponentsInChildren<MeshFilter>();
            if (skms == null || skms.Length <= 0)
            {
                if (mfs == null || mfs.Length < 0)
                {
                    return;
                }
            }

            RaycastHit hit;
            // The ray starts 0.2 units above the pivot, so ground that is slightly above the pivot
            // is still hit.
            Vector3 src = this.transform.position + new Vector3(0, 0.2f, 0);
            Ray ray = new Ray(src, Vector3.down);
            Vector3 pos = this.transform.position;
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, LayerMask.GetMask(terrains)))
            {
                pos = hit.point;
            }

            // Skinned meshes fill slots 0 to skms.Length-1, and the MeshFilter meshes follow
            // starting at index j.
            CombineInstance[] combine = new CombineInstance[skms.Length + mfs.Length];
            List<Mesh> destroyMeshList = new List<Mesh>();
            int j = 0;
            for (j = 0; j < skms.Length; j++)
            {
                SkinnedMeshRenderer skm = skms[j];
                Mesh m = new Mesh();
                skm.BakeMesh(m);
                combine[j].mesh = m;
                // Only the position is made relative. The shadow object keeps its default identity
                // rotation and unit scale, so world rotation and lossyScale go into the matrix
                // unchanged.
                combine[j].transform = Matrix4x4.TRS(skm.transform.position - pos, skm.transform.rotation, skm.transform.lossyScale);
                destroyMeshList.Add(m);
            }
            for (int i = 0; i < mfs.Length; i++)
            {
                combine[j + i].mesh = mfs[i].sharedMesh;
                combine[j + i].transform = Matrix4x4.TRS(mfs[i].transform.position - pos, mfs[i].transform.rotation, mfs[i].transform.lossyScale);
            }

            // With mergeSubMeshes true, everything becomes a single submesh, so the one shadow
            // material covers all parts; the previous contents of the shared mesh are replaced.
            meshFilter.sharedMesh.CombineMeshes(combine, true);

            // The baked temporary meshes are destroyed once their data has been combined, so that
            // a new set is not leaked on every rebake.
            foreach (Mesh m in destroyMeshList)
            {
                DestroyImmediate(m);
            }

            shadow.transform.position = pos;
        }
        catch (Exception)
        {
        }
    }

    private void Update()
    {
        // The Application.isPlaying check keeps rebakes from running in edit mode.
        if (!Application.isPlaying || shadow == null)
        {
            return;
        }

        if (IsVisible && IsEnable)
        {
            // Example: with lastTime 1.000 the next rebake happens on the first frame where
            // Time.time exceeds 1.033.
            if ((Time.time - lastTime) > interval)
            {
                if (!shadow.activeSelf)
                {
                    shadow.SetActive(true);
                }

                lastTime = Time.time;
                BakeMesh();
            }
        }
        else
        {
            // The shadow object is hidden whenever the renderer is off-screen or IsEnable is
            // false, and the next rebake reactivates it.
            if (shadow.activeSelf)
            {
                shadow.SetActive(false);
            }
            return;
        }
    }
}
