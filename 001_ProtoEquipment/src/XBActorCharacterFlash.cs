/*
 * Drives a rim-light flash on a character's supported skinned meshes through one shared
 * MaterialPropertyBlock. Callers add, remove or sync flash styles by id, and the list stays sorted
 * by ascending priority with its first entry shown. When that entry changes, the full rim values
 * are written and the clock restarts; Update then animates only the rim width. ViewChange must
 * collect the meshes first, as nothing is written while the renderer list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LormeZa;

public class XBActorCharacterFlash : MonoBehaviour
{
    List<SkinnedMeshRenderer> rendererList;
    List<RimFlashStyleData> styles;
    RimFlashStyleData currStyle;
    float startTime;
    MaterialPropertyBlock block;

    public void AddFlash(int id)
    {
        if (styles.Exists(s => s.id == id))
        {
            return;
        }
        var style = RimFlashStyleManager.GetInstance().GetStyle(id);
        if(style == null)
        {
            return;
        }
        styles.Add(style);
        // List.Sort is not stable, so among equal priorities which style lands at index 0 is not
        // fixed.
        styles.Sort((x, y) => { return x.priority.CompareTo(y.priority); });
        StyleChanged();
    }

    public void RemoveFlash(int id)
    {
        if(styles == null || styles.Count <= 0)
        {
            return;
        }
        if(styles[0].id == id)
        {
            styles.RemoveAt(0);
        }
        else
        {
            styles.RemoveAll(s => s.id == id);
        }
        StyleChanged();
    }

    public void SyncFlash(List<int> list)
    {
        // Drops styles absent from the given list but keeps any with id 0, then adds listed ids
        // not yet present; unknown ids are skipped.
        styles.RemoveAll(d => d.id != 0 && !list.Exists(id => d.id == id));
        using (var it = list.GetEnumerator())
        {
            while(it.MoveNext())
            {
                int id = it.Current;
                if(styles.Exists(d => d.id == id))
                {
                    continue;
                }
                var style = RimFlashStyleManager.GetInstance().GetStyle(id);
                if(style == null)
                {
                    continue;
                }
                styles.Add(style);
            }
        }
        styles.Sort((x, y) => { return x.priority.CompareTo(y.priority); });
        StyleChanged();
    }

    protected void StyleChanged()
    {
        var style = styles.Count > 0 ? styles[0] : null;
        // Compared by reference: if the top style did not change (e.g. a lower-ranked style was
        // added), the running flash keeps its timing.
        if (currStyle == style) return;
        currStyle = style;
        startTime = Time.time;
        UpdateMaterial(currStyle);
    }

    public void Reset()
    {
        block.Clear();
        styles.Clear();
        currStyle = null;
        UpdateMaterial(null);
    }

    public virtual void ViewChange()
    {
        // Rebuilds the list from scratch from the current children, keeping only renderers with a
        // material on one of the named shaders, with nulls and duplicates skipped.
        rendererList.Clear();
        SkinnedMeshRenderer[] renderers = GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach(var r in renderers)
        {
            if (r == null)
            {
                continue;
            }
            if(!IsSupport(r))
            {
                continue;
            }
            if (rendererList.Contains(r))
            {
                continue;
            }
            rendererList.Add(r);
        }
    }

    void UpdateMaterial(RimFlashStyleData data)
    {
        if (rendererList.Count <= 0) return;
        if(data == null)
        {
            foreach (SkinnedMeshRenderer r in rendererList)
            {
                if (r == null)
                    continue;
                block.Clear();
                r.SetPropertyBlock(block);
            }
            return;
        }

        foreach (SkinnedMeshRenderer r in rendererList)
        {
            if (r == null)
                continue;
            block.Clear();
            block.SetFloat("_rim_with", data.rimWith);
            block.SetFloat("_rim_sharpness", data.rimSharpness);
            block.SetFloat("_rim_power", data.rimPower);
            block.SetColor("_rim_color", data.rimColor);
            r.SetPropertyBlock(block);
        }
    }

    void UpdateMaterial(float rimWith)
    {
        if (rendererList.Count <= 0) return;
        foreach (SkinnedMeshRenderer r in rendererList)
        {
            if (r == null)
                continue;
            // Only the width is set; the other rim values still sit in the shared block from the
            // last full write. Negative widths clamp to 0.
            block.SetFloat("_rim_with", Mathf.Max(0, rimWith));
            r.SetPropertyBlock(block);
        }
    }

    bool IsSupport(Renderer renderer)
    {
        var maters = renderer.sharedMaterials;
        foreach (var mat in maters)
        {
            if (mat == null)
            {
                continue;
            }
            var shader = mat.shader;
            if (shader != null)
            {
                if (shader.name.Equals("Rais/polymorph")
                    || shader.name.Equals("Rais/NPC_glow")
                    || shader.name.Equals("Rais/NPC_PBR_flow")
                    || shader.name.Equals("Rais/NPC_PBR_flow_boss"))
                {
                    return true;
                }
            }
        }
        return false;
    }

    void OnEnable()
    {
        // Each enable starts with empty lists and a fresh block, so styles and renderers from
        // before a disable are dropped.
        styles = new List<RimFlashStyleData>();
        rendererList = new List<SkinnedMeshRenderer>();
        block = new MaterialPropertyBlock();
    }

    void Update()
    {
        if (currStyle == null) return;

        UpdateRimWithValue(currStyle, Time.time - startTime);
    }

    void UpdateRimWithValue(RimFlashStyleData style, float dt)
    {
        // Width falls by flashRange over flashTime, holds for holdTime, then rises back over
        // flashTime. E.g. rimWith 1, flashRange 0.6, flashTime 0.3, holdTime 0.4 gives k 2: dt
        // 0.15 yields 0.7, dt 0.5 yields 0.4, dt 0.85 yields 0.7, and from dt 1.0 the cycle ends.
        float k = style.flashRange / style.flashTime;
        float rimWith = 0;
        if (dt < style.flashTime)
        {
            // With flashTime 0, this branch and the rise are never entered, since dt is never
            // negative; only the hold runs.
            rimWith = k * dt;
            UpdateMaterial(style.rimWith - Mathf.Min(rimWith, style.flashRange));
        }
        else if (dt < style.flashTime + style.holdTime)
        {
            rimWith = style.flashRange;
            UpdateMaterial(style.rimWith - Mathf.Min(rimWith, style.flashRange));
        }
        else if (dt < (style.flashTime * 2 + style.holdTime))
        {
            rimWith = style.flashRange - k * (dt - style.flashTime - style.holdTime);
            UpdateMaterial(style.rimWith - Mathf.Min(rimWith, style.flashRange));
        }
        else
        {
            if (style.oneTime)
            {
                // Removing the active style calls StyleChanged, which applies the next style or
                // clears the rim.
                RemoveFlash(style.id);
            }
            else
            {
                float offset = dt - (style.flashTime * 2 + style.holdTime);
                // Restarting the clock begins a new cycle on the next Update, after the full width
                // is restored.
                startTime = Time.time;
                UpdateMaterial(style.rimWith);
            }
        }
    }

    private void OnDestroy()
    {
        if (rendererList != null)
        {
            rendererList.Clear();
            rendererList = null;
        }
    }
}
