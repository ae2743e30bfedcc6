/*
 * Singleton that spawns LootItem objects for drop lists and decides when each one is collected.
 * Drop lists from server responses are either spawned at once at the dropping actor, or cached per
 * role id and spawned by OnCharacterDie. StartUp registers FrameUpdate with SDevidedUpdater and
 * keeps the role's bone as the pickup target. Each frame, items that can be looted and are either
 * near the target or old enough are handed to LootItem.Loot and dropped from the list. Terminate
 * force-loots whatever is left and unregisters, and the two events report items entering and
 * leaving the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XBSceneLootManager : ILFUpdateListener
{
    private static XBSceneLootManager mInstance = null;
    /// <summary>
    /// Computed once in the constructor, so changing lootRadius later has no effect; the default of
    /// 2 gives 4.
    /// </summary>
    private float mSqrLootRadius;

    public float dropSpread = 6f;
    public float minInitUpSpeed = 4.0f;
    public float maxInitUpSpeed = 3.0f;
    public float lootRadius = 2f;
    private List<LootItem> mLootList = new List<LootItem>();
    private List<LootItem> mToRemove = new List<LootItem>();
    private const bool USE_AUTO_LOOT = true;
    /// <summary>
    /// Example: an item popped at 10 with minLootTime 1 is looted when close from 11 onward, and
    /// regardless of distance after 14.
    /// </summary>
    private const float AUTO_LOOT_TIME = 4f;
    private GameObject mLoodItemPrefab;
    private GameObject mDropEffectPrefab;

    private Transform roleCharacterTransform;

    public Transform mReplaceTargetTransform;

    public event LootItemDele OnAddLootItem;
    public event LootItemDele OnRemoveLootItem;

    /// <summary>
    /// Only the first list cached for a role is kept; later lists for the same id are ignored until
    /// the entry is removed.
    /// </summary>
    Dictionary<string, List<ProtoMap.DropEffectItem>> mDropCache = new Dictionary<string, List<ProtoMap.DropEffectItem>>();

    public class LootItemData
    {
        public string bip;
        public string bodypart;

        public LootItemData(string bip, string bodypart)
        {
            this.bip = bip;
            this.bodypart = bodypart;
        }
    }

    /// <summary>
    /// Both prefabs load once, when GetInstance first creates the manager.
    /// </summary>
    private XBSceneLootManager()
    {
        PreLoadDropResource();

        mSqrLootRadius = lootRadius * lootRadius;
    }

    public static XBSceneLootManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new XBSceneLootManager();
        }
        return mInstance;
    }


    /// <summary>
    /// x and z are each uniform within plus or minus dropSpread, so a value of 6 gives up to 6
    /// units per second sideways on each axis; y comes from the two up-speed fields.
    /// </summary>
    private Vector3 GetRandomSpeed()
    {
        return new Vector3(UnityEngine.Random.Range(-dropSpread, dropSpread), UnityEngine.Random.Range(minInitUpSpeed, maxInitUpSpeed), UnityEngine.Random.Range(-dropSpread, dropSpread));
    }

    public void StartUp()
    {
        SDevidedUpdater.AddUpdateListener(this);
        RoleCharacter.GetInstance().CharacterView.MainBipReady += CharacterMainBipReady;
    }

    public void Terminate()
    {
        ClearLootList();
        SDevidedUpdater.RemoveUpdateListener(this);
        RoleCharacter.GetInstance().CharacterView.MainBipReady -= CharacterMainBipReady;
    }

    /// <summary>
    /// Prefers the spine bone and falls back to the view transform when the bone is missing.
    /// </summary>
    void CharacterMainBipReady()
    {
        roleCharacterTransform = RoleCharacter.GetInstance().FindBone("Bip01_Spine");
        if (roleCharacterTransform == null)
        {
            roleCharacterTransform = RoleCharacter.GetInstance().ViewTrans;
        }
    }

    public void PreLoadDropResource()
    {
        UnityEngine.Object obj = SteinBasicResLoader.GetInstance().GetResource("Creature/LootItem");
        mLoodItemPrefab = obj as GameObject;

        obj = SteinBasicResLoader.GetInstance().GetResource("Creature/DropEffectView");
        mDropEffectPrefab = obj as GameObject;
    }

    /// <summary>
    /// The field overrides come before BeginPopup, which squares hitRadius, and SetData comes
    /// before SetLootView, which reads the drop data.
    /// </summary>
    private void CreateDrop(Transform source, Vector3 initSpeed, ProtoMap.DropEffectItem data)
    {
        GameObject item = GameObject.Instantiate(mLoodItemPrefab);
        item.transform.position = source.position;
        LootItem loot = item.gameObject.EnsureComponent<LootItem>();
        loot.maxSpeed = 8f;
        loot.kProportionalConst = 0.9f;
        loot.hitRadius = 0.5f;
        loot.minLootTime = 1f;
        loot.SetData(data);
        loot.SetLootView();
        loot.BeginPopup(initSpeed);

        mLootList.Add(loot);

        if (OnAddLootItem != null)
            OnAddLootItem(loot);
    }

    /// <summary>
    /// A visual-only copy that is not tracked and destroys itself after its 2-second lifeTime.
    /// </summary>
    private void CreateDropEffect(Transform source, string bip, string bodypart)
    {
        GameObject item = GameObject.Instantiate(mDropEffectPrefab);
        item.transform.position = source.position;
        DropEffectItem loot = item.gameObject.EnsureComponent<DropEffectItem>();
        loot.lifeTime = 2f;
        loot.SetLootView(bip, bodypart);
        loot.Begin();
    }
    public void CreateDrop(Transform source, ProtoMap.DropEffectItem data, Vector3 initSpeed)
    {
        int dropType = data.dropType;
        // Type 5 adds the visual effect when both ids are positive, but still spawns a normal loot
        // item like every other type.
        if (dropType == 5) //固定物品
        {
            if (data.bipResId > 0 && data.dropResId > 0)
            {
                CreateDropEffect(source, data.bipResId.ToString(), data.dropResId.ToString());
            }
        }

        CreateDrop(source, initSpeed, data);
    }

    int dropCount = 0;
    public void CreateDrop(Transform source, List<ProtoMap.DropEffectItem> dropList)
    {
        // The target is resolved here too, in case the bip-ready event has not fired yet.
        if (roleCharacterTransform == null)
        {
            roleCharacterTransform = RoleCharacter.GetInstance().FindBone("Bip01_Spine");
            if (roleCharacterTransform == null)
            {
                roleCharacterTransform = RoleCharacter.GetInstance().ViewTrans;
            }
        }
        dropCount = 0;
        foreach (ProtoMap.DropEffectItem data in dropList)
        {
            CreateDrop(source, data, GetRandomSpeed());
            dropCount++;
        }
    }

    public void FrameUpdate(float deltaTime)
    {
        // When set, the replacement target takes priority over the role's bone.
        Transform targetTran = roleCharacterTransform;

        if (mReplaceTargetTransform != null)
        {
            targetTran = mReplaceTargetTransform;
        }
        foreach (LootItem item in mLootList)
        {
            if (item.CanLoot)
            {
                if (SteinSceneCommon.SqrDistanceXZ(targetTran, item.transform) < mSqrLootRadius)
                {
                    // Items are collected for removal after the loop, because the list cannot
                    // change during foreach; from here each item traces to the target and destroys
                    // itself.
                    mToRemove.Add(item);
                    item.Loot(targetTran);
                }
                else if (Time.time > item.BornTime + AUTO_LOOT_TIME)
                {
                    mToRemove.Add(item);
                    item.Loot(targetTran);
                }
            }
        }

        foreach (LootItem i in mToRemove)
        {
            mLootList.Remove(i);

            if (OnRemoveLootItem != null)
                OnRemoveLootItem(i);
        }

        mToRemove.Clear();
    }

    /// <summary>
    /// Sends every remaining item to the role instead of destroying it directly, so each one plays
    /// its trace, and raises OnRemoveLootItem for each.
    /// </summary>
    public void ClearLootList()
    {
        mToRemove.Clear();

        foreach (LootItem item in mLootList)
        {
            mToRemove.Add(item);

            item.Loot(roleCharacterTransform);
        }

        foreach (LootItem item in mToRemove)
        {
            mLootList.Remove(item);
            if (OnRemoveLootItem != null)
                OnRemoveLootItem(item);
        }

        mToRemove.Clear();
    }
    /// <summary>
    /// Called by LootItem when its trace ends.
    /// </summary>
    public static void DestroyLoot(LootItem loot)
    {
        GameObject.Destroy(loot.gameObject);
    }

    public void ProcessDropMessage(ProtoMap.C0307_DropGoodsRespMessage resp)
    {
        if (resp.flag == 1) //未拉取到数据
        {
            // The list stays cached until OnCharacterDie for this role spawns it.
            if (!mDropCache.ContainsKey(resp.roleId.ToString()))
                mDropCache.Add(resp.roleId.ToString(), resp.dropList);
        }
        else
        {
            XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor((XBActorType)resp.roleType, resp.roleId.ToString());
            // With no valid actor, the list is neither spawned nor cached.
            if (actor != null)
                CreateDrop(actor.GetTransform, resp.dropList);
        }
    }

    public void OnCharacterDie(XBActorType type, string roleId)
    {
        if (mDropCache.ContainsKey(roleId))
        {
            XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(type, roleId);
            if (actor != null)
                CreateDrop(actor.GetTransform, mDropCache[roleId]);

            // The entry is removed even when the actor is gone, so a cached list is used at most
            // once.
            mDropCache.Remove(roleId);
        }
    }
}
