/*
 * Culls renderers by area according to where this camera stands. AddAreaRange registers areas, and
 * each area gets its own visibility setting. When the camera has moved at least 0.05 units and no
 * pass is running, Update finds the areas whose bounds contain the camera. If that set changed and
 * is not empty, a coroutine marks those areas, and the related areas flagged visible, as visible.
 * The coroutine works through one area per frame, then enables each renderer when any area holding
 * it is visible. Clear and OnDisable reset the cached position and area list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OCCamera : MonoBehaviour {
    protected Transform mTransform;
    /// <summary>
    /// Holds the camera's own state for each area; Dictionary.Add throws if the same area is
    /// registered twice.
    /// </summary>
    private Dictionary<OCArea, OCAreaVisibleSetting> mAreaToSetting = new Dictionary<OCArea, OCAreaVisibleSetting>();
    public bool disableCullingForTest;
    /// <summary>
    /// Guard flag that stops Update from starting a second culling coroutine while one is still
    /// spread over frames.
    /// </summary>
    private bool calculatingCulling = false;
    private List<OCAreaVisibleSetting> lastAreasCamStay;
    public bool debug;
    void Start() {
        mTransform = transform;
    }
    public void AddAreaRange(OCArea[] areas) {
        foreach (var area in areas) {
            mAreaToSetting.Add(area, new OCAreaVisibleSetting(area, OCVisibleState.Invisible));
        }
    }
    public void Clear() {
        lastPos = Vector3.zero;
        if (mAreaToSetting != null) {
            mAreaToSetting.Clear();
        }
        if (lastAreasCamStay != null) {
            lastAreasCamStay.Clear();
        }
    }
    /// <summary>
    /// Compares the lists by order and reference; a null list counts as different, so the first
    /// move after a reset always recalculates.
    /// </summary>
    private bool SameAreaList(List<OCAreaVisibleSetting> oldList, List<OCAreaVisibleSetting> newList) {
        if (oldList == null || newList == null) {
            return false;
        }
        if (oldList.Count != newList.Count) {
            return false;
        }
        for (int i = 0; i < oldList.Count; i++) {
            if (oldList[i] != newList[i]) {
                return false;
            }
        }
        return true;
    }
    private List<OCAreaVisibleSetting> GetAreasCamStay() {
        List<OCAreaVisibleSetting> settingsCamStay = new List<OCAreaVisibleSetting>();
        Vector3 pos = mTransform.position;
        foreach (var setting in mAreaToSetting.Values) {
            if (setting.area.bounds.Contains(pos)) {
                settingsCamStay.Add(setting);
                // Every setting is rewritten here, so each pass starts from "visible only where
                // the camera stands" before related areas are added.
                setting.visibleState = OCVisibleState.Visible;
            } else {
                setting.visibleState = OCVisibleState.Invisible;
            }
        }
        return settingsCamStay;
    }
    void OnDisable() {
        StopAllCoroutines();
        calculatingCulling = false;
        lastAreasCamStay = null;
        lastPos = Vector3.zero;
    }
    private Vector3 lastPos = Vector3.zero;
    void Update() {
        if (disableCullingForTest || calculatingCulling) {
            return;
        }
        if (Vector3.Distance(lastPos, mTransform.position) < 0.05f) {
            return;
        }
        lastPos = mTransform.position;
        List<OCAreaVisibleSetting> currentAreasCamStay = GetAreasCamStay();
        if (SameAreaList(lastAreasCamStay, currentAreasCamStay)) {
            return;
        }
        lastAreasCamStay = currentAreasCamStay;
        // When the camera is outside every area, the states were set invisible but renderers keep
        // their current enabled values.
        if (lastAreasCamStay.Count == 0) {
            return;
        }
        StartCoroutine(RecalculateCulling());
    }
    IEnumerator RecalculateCulling() {
        calculatingCulling = true;
        foreach (OCAreaVisibleSetting camStaySetting in lastAreasCamStay) {
            foreach (OCAreaVisibleSetting relationArea in camStaySetting.area.areaVisibleSettingList) {
                // The related entry carries a precomputed state for the neighbour; only visible
                // ones are copied into this camera's setting for that area.
                if (relationArea.visibleState == OCVisibleState.Visible) {
                    mAreaToSetting[relationArea.area].visibleState = OCVisibleState.Visible;
                }
            }
        }
        Dictionary<Renderer, bool> rendererSettings = new Dictionary<Renderer, bool>();
        // Iterates over a snapshot because the loop yields, and AddAreaRange or Clear in between
        // would otherwise change the dictionary being enumerated.
        foreach (OCAreaVisibleSetting areaSetting in new List<OCAreaVisibleSetting>(mAreaToSetting.Values)) {
            UpdateRendererVisibleState(areaSetting.area, rendererSettings, areaSetting.visibleState == OCVisibleState.Visible);
            yield return null;
        }
        // Renderers change only after all areas are merged, so one shared by several areas is not
        // toggled mid-pass.
        foreach (Renderer key in rendererSettings.Keys) {
            key.enabled = rendererSettings[key];
        }
        calculatingCulling = false;
    }
    private void UpdateRendererVisibleState(OCArea area, Dictionary<Renderer, bool> rendererSettings, bool visible) {
        foreach (Renderer renderer in area.renderers) {
            if (!rendererSettings.ContainsKey(renderer)) {
                rendererSettings.Add(renderer, visible);
            } else {
                // Visibility is OR-ed across areas; a renderer in an invisible area A and a
                // visible area B ends up enabled.
                rendererSettings[renderer] = rendererSettings[renderer] || visible;
            }
        }
    }
}
