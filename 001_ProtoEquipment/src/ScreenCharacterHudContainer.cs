/*
 * Places screen-space HUD items over a character by projecting its head bone through the world
 * camera into the UI camera each frame. Setup binds the owner, caches both cameras and creates
 * itemRoot under this transform. Items from AddItem come from the object pool, sit under itemRoot
 * and go back to the pool through RemoveItem or Release. Ride and HUD-source events look up the
 * Head_tx bone again. SetRootUI must come before AddItem, and Setup before the first LateUpdate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScreenCharacterHudContainer : MonoBehaviour {
    private Transform hudRootTransform;					// hud根节点
    private IHUDOwner mCharacter;							// 角色数据
    private Camera worldCam;						// 位置相关
    /// <summary>
    /// Cached for the in-front test in IsInfrontCam.
    /// </summary>
    private Transform mWorldCamTransform;
    private Camera uiCam;
    /// <summary>
    /// Reused every frame for the projection.
    /// </summary>
    private Vector3 mTempScreenPos = new Vector3();
    private Vector3 mTempUIPos = new Vector3();
    private CharacterHudUI mHudUI;
    private Dictionary<string, ACharacterHudItem> mItemDic;	// item显示组件

    public GameObject itemRoot;

    public void SetRootUI(CharacterHudUI rootUI) {
        mHudUI = rootUI;
    }

    public virtual void Setup(IHUDOwner character) {
        mCharacter = character;
        // The handlers are added without being removed first, and Release removes both.
        mCharacter.OnHudSourceReady += HandleMainBipReady;
        mCharacter.OnCharacterRide += HandleRideReady;

        // The bone may not exist yet, in which case LateUpdate retries the lookup.
        hudRootTransform = mCharacter.FindBone("Head_tx");
        worldCam = SteinSceneCamManager.GetInstance().mainCamera._camera;
        mWorldCamTransform = worldCam.transform;
        uiCam = SteinGUIManager.GetInstance().UICamera;

        mItemDic = new Dictionary<string, ACharacterHudItem>();

        // itemRoot is created once and kept across later Setup calls and Release.
        if (itemRoot == null) {
            itemRoot = new GameObject("item_root");
            itemRoot.transform.parent = transform;
            itemRoot.transform.localScale = Vector3.one;
        }
    }

    void HandleRideReady(bool bRide) {

        hudRootTransform = mCharacter.FindBone("Head_tx");

    }

    void HandleMainBipReady() {

        hudRootTransform = mCharacter.FindBone("Head_tx");

    }

    // 释放组件源
    public void Release() {
        if (mCharacter != null) {
            mCharacter.OnHudSourceReady -= HandleMainBipReady;
            mCharacter.OnCharacterRide -= HandleRideReady;
            mCharacter = null;
        }

        if (mItemDic != null) {
            foreach (ACharacterHudItem item in mItemDic.Values) {
                item.OnRemove();
                ObjectPoolManager.DestroyPooled(item.gameObject);
            }
            mItemDic.Clear();
        }
    }

    private void LateUpdate() {
        // itemRoot shows only while the creature view is in front of the camera plane, meaning the
        // dot product is positive.
        if (IsInfrontCam(mCharacter.HUDCreatureView.transform)) {
            if (!itemRoot.activeSelf) {
                itemRoot.SetActive(true);
            }
        } else {
            if (itemRoot.activeSelf) {
                itemRoot.SetActive(false);
            }
        }

        // Without a bone, the lookup is retried and positioning is skipped this frame.
        if (hudRootTransform == null) {

            hudRootTransform = mCharacter.FindBone("Head_tx");

            return;
        }

        // The bone's world position becomes screen pixels and then a point in the UI camera's
        // world. z is zeroed so the HUD lies on the UI plane.
        mTempScreenPos = worldCam.WorldToScreenPoint(hudRootTransform.position);
        mTempUIPos = uiCam.ScreenToWorldPoint(mTempScreenPos);

        mTempUIPos.z = 0;
        transform.position = mTempUIPos;
    }

    private bool IsInfrontCam(Transform trans) {
        return Vector3.Dot(mWorldCamTransform.forward, trans.position - mWorldCamTransform.position) > 0;
    }

    // 添加挂件
    protected void AddItem(string name, string res) {
        GameObject go = null;

        if (string.IsNullOrEmpty(res)) {
            // 直接用一个空结点即可
            go = new GameObject(name);
        } else {
            // Assert用资源
            GameObject oResGo = mHudUI.LoadItemRes(res) as GameObject;

            // 直接对象池获取
            go = ObjectPoolManager.CreatePooled(oResGo, Vector3.zero, Quaternion.identity);
        }
        go.transform.parent = itemRoot.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;

        ACharacterHudItem item = null;
        switch (name) {
            case "name":
                item = SteinGeneralUtils.EnsureComponent<HudName>(go);
                break;

            case "att_change":
                AttChangeTextPopup absi = SteinGeneralUtils.EnsureComponent<AttChangeTextPopup>(go);
                // The att_change popup uses the TextItem prefab.
                absi.popupPrefab = mHudUI.LoadItemRes("TextItem") as GameObject;
                item = absi;
                break;
            default:
                Debug.LogError("Unhandled hud item type [" + name + "]");
                break;
        }

        if (item == null) {
            return;
        }

        item.AutoAssembleUI(false);
        item.Setup(mCharacter);
        // Dictionary.Add throws ArgumentException if the name is already present.
        mItemDic.Add(name, item);
    }

    // 删除指定组件
    protected void RemoveItem(string name) {
        // A missing name throws KeyNotFoundException, which is caught and logged.
        try {
            ACharacterHudItem item = mItemDic[name];
            item.OnRemove();
            ObjectPoolManager.DestroyPooled(item.gameObject);
            mItemDic.Remove(name);
        } catch (Exception ex) {
            Debug.LogError(ex.ToString());
        }
    }
}
