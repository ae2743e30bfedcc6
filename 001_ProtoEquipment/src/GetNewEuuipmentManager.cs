/*
 * Keeps the list of newly gained goods waiting for the EquipmentImmediatelyMainUI pop-up and
 * decides when to open it. AddNewEquipToList and CheckImmediately open the pop-up directly, and a
 * finished scene load in combat state opens it unless the scene is CopyLogic. The pop-up reads
 * this same list and removes entries from index 0 as it closes. The singleton subscribes to scene
 * loads in its private constructor, so that happens once, on first GetInstance.
 */
using System;
using System.Collections.Generic;

public class GetNewEuuipmentManager
{
    /// <summary>
    /// Passed by reference to the pop-up, which shows and removes entries from the front.
    /// </summary>
    public List<ItemCell> GetNewEuuipmentList = new List<ItemCell>();

    private static GetNewEuuipmentManager mInstance;

    /// <summary>
    /// 是否和Npc对话中
    /// </summary>
    public bool mIsTalk2Npc;

    private GetNewEuuipmentManager()
    {
        SteinSceneManager.GetInstance().OnSceneLoadEvent += GetNewEuuipmentManager_OnSceneLoadEvent;
    }

    public static GetNewEuuipmentManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GetNewEuuipmentManager();
        }
        return mInstance;
    }

    private void GetNewEuuipmentManager_OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        // Scene loads outside combat state never show the pop-up.
        if (!SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            return;
        }

        switch (eventType)
        {
            case SceneLoadEventType.LoadComplete:
                {
                    if (GetNewEuuipmentList.Count <= 0)
                    {
                        return;
                    }
                    // CopyLogic scenes keep the list waiting for a later load or CheckImmediately.
                    if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.CopyLogic)
                    {
                        return;
                    }
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0, GetNewEuuipmentList);
                }
                break;
            default:
                break;
        }
    }

    public void AddNewEquipToList(ItemCell NewEquipData)
    {
        if(NewEquipData == null)
        {
            return;
        }
        // An item whose instance id is already queued is ignored, so one item is never queued
        // twice.
        for(int i =0;i<GetNewEuuipmentList.Count;i++)
        {
            var itemCell = GetNewEuuipmentList[i];
            if(itemCell.instanceId.Equals(NewEquipData.instanceId))
            {
                return;
            }
        }
        GetNewEuuipmentList.Add(NewEquipData);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0, GetNewEuuipmentList);
    }

    public void RemoveNewEquipmentListByIndex(int index)
    {
        // Only an empty list is guarded here; callers pass index 0.
        if (GetNewEuuipmentList.Count > 0)
        {
            GetNewEuuipmentList.RemoveAt(index);
        }
    }

    public bool IsCanShow()
    {
        // True outside CopyLogic scenes while no NPC conversation is running.
        return SteinSceneManager.GetInstance().sceneType != SceneType.CopyLogic && !mIsTalk2Npc;
    }

    /// <summary>
    /// Opens the pop-up for the waiting list, skipping the call when nothing is queued.
    /// </summary>
    public void CheckImmediately()
    {
        if (GetNewEuuipmentList.Count <= 0)
        {
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0, GetNewEuuipmentList);
    }
}
