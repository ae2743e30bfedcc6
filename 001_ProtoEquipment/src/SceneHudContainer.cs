/*
 * Keeps world-space HUD items, such as a name or an HP bar, above one character. Setup binds an
 * IHUDOwner and its events. When the owner's HUD source is ready, HandleMainBipReady builds or
 * rebuilds a root under the scene's HUD node, adds a camera billboard, lets the subclass add items
 * through InitItems and stacks them with Layout. Hit and selection events add or refresh the HP
 * bar, layer changes move the root between HUD nodes, and LateUpdate keeps the root on the
 * character's anchor every frame. SetRootUI must come before any item resource is loaded, and
 * Release tears everything down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// hud渲染管理
public abstract class SceneHudContainer : MonoBehaviour {
    /// <summary>
    /// Anchor that LateUpdate follows. It is first looked up as the Head_tx bone.
    /// </summary>
    private Transform headTransform;					// 头顶骨骼
    /// <summary>
    /// Set only by the att_change item, which LateUpdate may move onto the creature view.
    /// </summary>
    private Transform attChangeTransform;
    /// <summary>
    /// Parent of all items. While it exists the component stays enabled, and LateUpdate disables
    /// itself once it is gone.
    /// </summary>
    public Transform hudRootTransform;					// hud根节点
    protected IHUDOwner mCharacter;							// 角色数据
    /// <summary>
    /// Items keyed by name, such as "name" or "hp_bar". The dictionary is created in Setup, so
    /// AddItem, Layout and the event handlers need Setup first.
    /// </summary>
    protected Dictionary<string, ACharacterHudItem> mItemDic;	// item显示组件
    private SimpleCameraClipBillboard bb;				// 公告牌组件
    private CharacterHudUI mHudUI;
    /// <summary>
    /// Set when a selection arrives before the root exists, so that HandleMainBipReady shows the HP
    /// bar later.
    /// </summary>
    private bool needShowHpBar;

    public void SetRootUI(CharacterHudUI rootUI) {
        mHudUI = rootUI;
    }

    // 获取玩家名字组件
    public HudName GetHunName() {
        // Returns null before Setup, when there is no "name" item, or when that item is not a
        // HudName.
        if (mItemDic != null) {
            if (mItemDic.ContainsKey("name")) {
                return mItemDic["name"] as HudName;
            }

            return null;
        } else {
            return null;
        }
    }

    // 绑定角色
    public void Setup(IHUDOwner character) {
        mCharacter = character;

        // Each handler is removed before it is added, so calling Setup again does not attach it
        // twice.
        mCharacter.OnCharactorLayerChange -= OnCharacterLayerChange;
        mCharacter.OnCharactorLayerChange += OnCharacterLayerChange;
        mCharacter.OnCharacterHit -= OnCharacterBeHit;
        mCharacter.OnCharacterHit += OnCharacterBeHit;
        mCharacter.OnCharacterSelected -= OnCharacerSelected;
        mCharacter.OnCharacterSelected += OnCharacerSelected;
        mCharacter.OnCharacterRide -= HandleRideReady;
        mCharacter.OnCharacterRide += HandleRideReady;
        // A fresh dictionary is made here, but items from an earlier one are not destroyed at this
        // point.
        mItemDic = new Dictionary<string, ACharacterHudItem>();
        // If the HUD source is ready, the build happens now. The handler is subscribed in either
        // case, so every later ready event rebuilds.
        if (mCharacter.HudSourceReady) {
            HandleMainBipReady();
        } else {
            mCharacter.OnHudSourceReady -= HandleMainBipReady;
        }
        mCharacter.OnHudSourceReady += HandleMainBipReady;
    }

    void HandleRideReady(bool bRide) {
        if (mCharacter == null) {
            return;
        }
        if (mCharacter is XBPlayerCharacter) {
            // For players, the head bone is looked up in the main creature view when the ride
            // state changes.
            headTransform = (mCharacter as XBPlayerCharacter).CharacterView._mainCreatureView.FindBone("Head_tx");
        }
    }


    bool IsInRide {
        get {
            // Only player characters count as riding. Every other owner returns false.
            if (mCharacter is XBPlayerCharacter) {
                return (mCharacter as XBPlayerCharacter).isRiding;
            }
            return false;
        }
    }

    // 角色主骨骼动立好
    private void HandleMainBipReady() {
        if (mCharacter == null) {
            return;
        }
        headTransform = mCharacter.FindBone("Head_tx");

        bool targetRes = false;

        // 新建一个根挂点
        if (hudRootTransform == null) {
            GameObject hudRoot = new GameObject("item_root");
            hudRootTransform = hudRoot.transform;
            // A new root re-enables the component so that LateUpdate runs.
            enabled = true;
        } else {
            if (mItemDic != null) {
                if (mItemDic.ContainsKey("hp_bar") && mCharacter == RoleCharacter.GetInstance().Target) {
                    targetRes = true;
                }

                // 删除已有组件
                foreach (ACharacterHudItem item in mItemDic.Values) {
                    item.OnRemove();
                    if (item.gameObject != null) {
                        item.gameObject.transform.parent = null;
                    }
                    GameObject.Destroy(item.gameObject);
                }
                mItemDic.Clear();
            }
            // After Clear the count is 0, so any child still under the root is destroyed. Each
            // child is detached first because Destroy is deferred. Without detaching, childCount
            // would never drop and the loop would not end.
            if (mItemDic.Values.Count != hudRootTransform.transform.childCount) {
                while (hudRootTransform.transform.childCount > 0) {
                    Transform item = hudRootTransform.transform.GetChild(0);
                    item.parent = null;
                    if (item.gameObject != null) {
                        GameObject.Destroy(item.gameObject);
                    }
                }
            }
        }

        // 设置挂点依赖角色
        hudRootTransform.gameObject.layer = 8;
        // The root starts under the normal HUD node at 0.01 scale. OnCharacterLayerChange may move
        // it to another node later.
        hudRootTransform.parent = SceneViewObject.GetInstance().CharacterNormalHudNode;
        hudRootTransform.localPosition = Vector3.zero;
        hudRootTransform.localRotation = Quaternion.identity;
        hudRootTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);

        // 添加公告牌
        bb = SteinGeneralUtils.EnsureComponent<SimpleCameraClipBillboard>(hudRootTransform.gameObject);
        bb.target = SteinSceneCamManager.GetInstance().MainCamera.transform;
        // The billboard faces the main camera and is set to always show in the StartGameInst
        // scene.
        bb.alwaysShow = SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst;

        // The subclass adds its items here, after the root exists and the dictionary is empty.
        InitItems();


        // The HP bar is shown again if the target had one, if a selection is pending, or if the
        // owner is a monster whose notShowHp is 2.
        if (targetRes) {
            OnCharacerSelected();
        } else if (needShowHpBar) {
            OnCharacerSelected();
        } else if (mCharacter is XBMonsterCharacter && (mCharacter as XBMonsterCharacter).ActorModel.notShowHp == 2) {
            OnCharacerSelected();
        }
        Layout();
    }

    // 释放组件源
    public void Release() {
        if (headTransform != null) {
            headTransform = null;
        }

        if (hudRootTransform != null) {
            // The root is deactivated first because Destroy only takes effect at the end of the
            // frame, so the HUD disappears at once.
            hudRootTransform.gameObject.SetActive(false);
            GameObject.Destroy(hudRootTransform.gameObject);
            hudRootTransform = null;
            // Disabling the component stops LateUpdate until a new root is built.
            enabled = false;
        }

        if (mCharacter != null) {
            // 取消角色对象的消息注册

            mCharacter.OnCharacterHit -= OnCharacterBeHit;
            mCharacter.OnCharactorLayerChange -= OnCharacterLayerChange;
            mCharacter.OnCharacterSelected -= OnCharacerSelected;
            mCharacter.OnHudSourceReady -= HandleMainBipReady;

            mCharacter = null;
        }

        if (mItemDic != null) {
            foreach (ACharacterHudItem item in mItemDic.Values) {
                item.OnRemove();
                GameObject.Destroy(item.gameObject);
            }
            mItemDic.Clear();
        }

        if (bb != null) {
            bb.target = null;
            bb = null;
        }
    }

    // 添加挂件
    public void AddItem(string name, string res) {

        GameObject go = null;

        // An empty resource name gives a bare node. Otherwise an instance of the resource loaded
        // through mHudUI is used.
        if (string.IsNullOrEmpty(res)) {
            // 直接用一个空结点即可
            go = new GameObject(name);
        } else {
            // Assert用资源
            GameObject oResGo = LoadRes(res);
            go = GameObject.Instantiate(oResGo);
        }

        // The whole instance goes to layer 8, and att_change later switches to layer 14.
        NGUITools.SetLayer(go, 8);
        // Same root setup as in HandleMainBipReady but without the billboard, so items can be
        // added before the HUD source is ready.
        if (hudRootTransform == null) {
            // 新建一个根挂点
            GameObject hudRoot = new GameObject("item_root");
            hudRootTransform = hudRoot.transform;
            enabled = true;
            hudRoot.layer = 8;
            hudRootTransform.parent = SceneViewObject.GetInstance().CharacterNormalHudNode;
            hudRootTransform.localPosition = Vector3.zero;
            hudRootTransform.localRotation = Quaternion.identity;
            hudRootTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        }
        go.transform.parent = hudRootTransform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        ACharacterHudItem item = null;
        // Each known name gets its component. An unknown name logs an error and returns without a
        // dictionary entry.
        switch (name) {
            case "loot_name":
                item = SteinGeneralUtils.EnsureComponent<HudLootItemName>(go);
                break;

            case "name":
                item = SteinGeneralUtils.EnsureComponent<HudName>(go);
                break;

            case "att_change":
                attChangeTransform = go.transform;
                AttChangeTextPopup absi = SteinGeneralUtils.EnsureComponent<AttChangeTextPopup>(go);
                // att_change gets its own UIPanel and the popup prefabs float_item and SpriteItem.
                SteinGeneralUtils.EnsureComponent<UIPanel>(go);
                absi.popupPrefab = LoadRes("float_item");
                absi.spritePopupPrefab = LoadRes("SpriteItem");
                item = absi;
                NGUITools.SetLayer(go, 14);
                break;
            case "hp_bar":
                item = SteinGeneralUtils.EnsureComponent<HpProgressBar>(go);
                break;

            case "questFlag":
                item = SteinGeneralUtils.EnsureComponent<HudNPCQuestFlag>(go);
                break;

            default:
                Debug.LogError("Unhandled hud item type [" + name + "]");
                break;
        }

        if (item == null) {
            return;
        }

        // The item is assembled without auto-assembly and bound to the current owner before it is
        // stored.
        item.AutoAssembleUI(false);
        item.Setup(mCharacter);

        // A name that already exists has its entry replaced, and the earlier item is not removed
        // here.
        if (mItemDic.ContainsKey(name)) {
            mItemDic[name] = item;
        } else {
            mItemDic.Add(name, item);
        }
    }

    // 刷新已添加的item内容
    public virtual void UpdateItem(string name, IHUDOwner owner) {
        // Does nothing for a missing name. The owner passed in may differ from mCharacter.
        if (mItemDic.ContainsKey(name)) {
            mItemDic[name].Setup(owner);
        }
    }

    // 开关所有组件
    public void ShowOrHideItem(bool isShow) {
        if (mItemDic == null) {
            return;
        }

        List<ACharacterHudItem> items = new List<ACharacterHudItem>(mItemDic.Values);
        for (int i = 0; i < items.Count; ++i) {
            items[i].gameObject.SetActive(isShow);
        }
    }

    // 删除指定组件
    protected void RemoveItem(string name) {
        // A missing name throws KeyNotFoundException, which is caught and logged. Callers check
        // ContainsKey first.
        try {
            ACharacterHudItem item = mItemDic[name];
            item.OnRemove();
            GameObject.Destroy(item.gameObject);
            mItemDic.Remove(name);
        } catch (Exception ex) {
            Debug.LogError(ex.ToString());
        }
    }

    protected GameObject LoadRes(string resName) {
        // Returns null when the loaded resource is not a GameObject. SetRootUI must have been
        // called.
        return mHudUI.LoadItemRes(resName) as GameObject;
    }

    // 重新排列组件
    public void Layout() {
        // Items are sorted ascending by type and stacked upward from y = 0, each one above the
        // previous item's Height. For example, with heights 20 and 30, the items sit at y = 0 and
        // y = 20, and a third item would sit at y = 50.
        float y = 0f;
        List<ACharacterHudItem> rItems = new List<ACharacterHudItem>();
        rItems.AddRange(mItemDic.Values);
        rItems.Sort((ACharacterHudItem X, ACharacterHudItem Y) => { return X.type - Y.type; });
        for (int i = 0; i < rItems.Count; i++) {
            rItems[i].transform.localPosition = new Vector3(0f, y, 0f);
            y += rItems[i].Height;
        }
    }

    //接收角色回调事件
    public void OnCharacterBeHit() {
        // Non-combat kinds, and monsters whose notShowHp is 1, show no HP bar on a hit.
        if (mCharacter is XBNpcCharacter
            || mCharacter is XBFellowCharacter
            || mCharacter is XBBabyCharacter
            || mCharacter is XBChestCharacter
            || mCharacter is XBGatherCharacter) {
            return;
        }
        if (mCharacter is XBMonsterCharacter && (mCharacter as XBMonsterCharacter).ActorModel.notShowHp == 1) {
            return;
        }
        if (hudRootTransform == null) {
            return;
        }
        // An existing bar gets RefreshTime. Otherwise a bar is created from ProgressBarItem and
        // laid out, except for a RoleCharacter, which gets none on a hit.
        if (mItemDic.ContainsKey("hp_bar")) {
            (mItemDic["hp_bar"] as HpProgressBar).RefreshTime();
        }
        else {
            if (mCharacter is RoleCharacter) {
                return;
            }

            AddItem("hp_bar", "ProgressBarItem");
            (mItemDic["hp_bar"] as HpProgressBar).RefreshTime();
            Layout();
        }
    }

    public void OnCharacerSelected() {
        // Same exclusions as for a hit, plus RoleCharacter.
        if (mCharacter is RoleCharacter
            || mCharacter is XBNpcCharacter
            || mCharacter is XBChestCharacter
            || mCharacter is XBFellowCharacter
            || mCharacter is XBBabyCharacter
            || mCharacter is XBGatherCharacter) {
            return;
        }
        if (mCharacter is XBMonsterCharacter && (mCharacter as XBMonsterCharacter).ActorModel.notShowHp == 1) {
            return;
        }
        needShowHpBar = false;
        // Before the root is built, the request is only recorded in needShowHpBar.
        if (hudRootTransform == null) {
            needShowHpBar = true;
            return;
        }

        if (mItemDic.ContainsKey("hp_bar")) {
            (mItemDic["hp_bar"] as HpProgressBar).ActiveTime();
        }
        else {
            AddItem("hp_bar", "ProgressBarItem");
            (mItemDic["hp_bar"] as HpProgressBar).ActiveTime();
            Layout();
        }
    }

    public void OnCharacterLayerChange() {
        // Needs both the root and the head. Layer 22 moves the root to the target HUD node and any
        // other layer moves it to the normal node. The root and its children then take the head's
        // layer.
        if (hudRootTransform != null && headTransform != null) {
            if (headTransform.gameObject.layer == 22) {
                hudRootTransform.parent = SceneViewObject.GetInstance().CharacterRoleTargetHudNode;
            }
            else {
                hudRootTransform.parent = SceneViewObject.GetInstance().CharacterNormalHudNode;
            }
            NGUITools.SetLayer(hudRootTransform.gameObject, headTransform.gameObject.layer);
            // Turning the root off and on makes its components run OnDisable and OnEnable after
            // the move.
            hudRootTransform.gameObject.SetActive(false);
            hudRootTransform.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Subclasses add their items here with AddItem. It is called only from HandleMainBipReady.
    /// </summary>
    protected abstract void InitItems();

    protected void LateUpdate() {
        // Unity's bool check also catches a destroyed root. The component then disables itself
        // until a root is created again.
        if (!hudRootTransform) {
            enabled = false;
            return;
        }
        if (mCharacter == null) {
            return;
        }
        // An actor without a model is skipped this frame.
        if (mCharacter is XBActorCharacter && (mCharacter as XBActorCharacter).ActorModel == null) {
            return;
        }
        // Together these checks leave headTransform equal to mCharacter.dummy, whichever bone was
        // stored before.
        if (headTransform == null && mCharacter != null) {
            headTransform = mCharacter.dummy;
        }
        if (headTransform != null && mCharacter.dummy != headTransform) {
            headTransform = mCharacter.dummy;
        }
        if (!headTransform) {
            return;;
        }
        if (hudRootTransform.position != headTransform.position) {
            hudRootTransform.position = headTransform.position;
        }

        // 跟随弹窗
        if (mCharacter is XBActorCharacter) {
            XBActorCharacter charac = mCharacter as XBActorCharacter;
            // With AttChangeBaseRoot, the popup node follows the creature view. In StartGameInst
            // its scale is set to 2, not multiplied.
            if (charac.ActorModel != null && charac.ActorModel.AttChangeBaseRoot) {
                if (attChangeTransform != null && mCharacter.HUDCreatureView != null && attChangeTransform.position != mCharacter.HUDCreatureView.transform.position) {
                    attChangeTransform.position = mCharacter.HUDCreatureView.transform.position;
                    if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst) {
                        attChangeTransform.localScale = Vector3.one * 2;
                    }
                }
            }

            // A monster in PreDeath loses its HP bar and name.
            if (mCharacter is XBMonsterCharacter && charac.curState == ACTOR_STATE.PreDeath) {
                if (mItemDic.ContainsKey("hp_bar")) {
                    RemoveItem("hp_bar");
                }

                if (mItemDic.ContainsKey("name")) {
                    RemoveItem("name");
                }
            }
        }

        // In AngleChest the root is hidden when its squared distance to the camera is over 1000,
        // which is about 31.6 units. In other scenes it is always active.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.AngleChest) {
            if ((hudRootTransform.position - SteinSceneCamManager.GetInstance().mainCamera.transform.position).sqrMagnitude > 1000f) {
                if (hudRootTransform.gameObject.activeSelf) {
                    hudRootTransform.gameObject.SetActive(false);
                }
            }
            else {
                if (!hudRootTransform.gameObject.activeSelf) {
                    hudRootTransform.gameObject.SetActive(true);
                }
            }
        } else {
            if (!hudRootTransform.gameObject.activeSelf) {
                hudRootTransform.gameObject.SetActive(true);
            }
        }

        // ride over
        if (IsInRide) {
            var temp = headTransform.localPosition;
            headTransform.localPosition = headTransform.localPosition * 2 / 3;
            hudRootTransform.position = headTransform.position;
            headTransform.localPosition = temp;
        }
    }
}
