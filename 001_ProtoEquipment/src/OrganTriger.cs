/*
 * Turns a ground point into a trigger-zone phase of an organ chain. Init places and sizes a box
 * collider, hides it and loads optional effects. Active shows the zone and may hand the phase to
 * role-head module call 80. When the local player's character enters, the phase completes at once,
 * runs a scripted jump, or waits for OnRoleHeadBtnClick. The button path reports a trigger event,
 * and the chain completes the phase when the matching server response arrives.
 */
using LormeZa.Move;
using Albenor.Commons;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[SteinDelegate]
public delegate void OrganTriggerDele(bool enter, OrganTriger pOrgan);
public class OrganTriger :OrganBase
{
    public OrganTriggerDele OnTriggerEnterInvoke;
    public OrganTriggerDele OnTriggerExitInvoke;
    /// <summary>
    /// True only while the local player stands in a zone whose phase has a behaviour-tree name;
    /// Active and exits reset it.
    /// </summary>
    public bool mInTriger = false;
    GameObject mFxObj = null;
    GameObject mFingerFxObj = null;
    Vector3 mFingerPos;
    /// <summary>
    /// Set when a jump starts and not cleared afterwards, so OnTriggerExit ignores every later
    /// exit.
    /// </summary>
    bool mInJump = false;
    /// <summary>
    /// Taken from notFindWay in Init; when false, Active skips the module call and exits are
    /// ignored.
    /// </summary>
    bool mNeedPath = true;

    public override void Init(int nChainId, ProtoOrgan.OrganPhaseItem pPhaseInfo)
    {
        base.Init(nChainId, pPhaseInfo);

        // Start at the configured x,z with height 0, then cast down from 500 units above over 800
        // units on layer mask 2048; a hit snaps the zone onto that surface, otherwise it stays at
        // height 0.
        transform.position = new Vector3(pPhaseInfo.moveToItem.x, 0, pPhaseInfo.moveToItem.z);
        RaycastHit hit;
        if (Physics.Raycast(transform.position + new Vector3(0, 500, 0), Vector3.down, out hit, 800.0f, 2048))
        {
            transform.position = new Vector3(hit.point.x, hit.point.y, hit.point.z);
        }

        BoxCollider col = gameObject.transform.gameObject.AddComponent<BoxCollider>();
        // The radius is used as the full edge of a cube, so a radius of 4 gives a box reaching 2
        // units from the centre on each local axis.
        col.size = Vector3.one * pPhaseInfo.moveToItem.radius;
        mNeedPath = !pPhaseInfo.moveToItem.notFindWay;
        col.center = Vector3.zero;

        // The zone stays inactive, so its collider raises no trigger events until Active; effect
        // ids of 0 or less mean no effect.
        gameObject.SetActive(false);
        if (pPhaseInfo.moveToItem.effectId > 0)
        {
            LoadEffect(pPhaseInfo.moveToItem.effectId);
        }
        if (pPhaseInfo.moveToItem.fingerEffectId > 0)
        {
            // The finger marker gets its own ground snap with the same downward cast.
            mFingerPos = new Vector3(pPhaseInfo.moveToItem.fingerX, 0, pPhaseInfo.moveToItem.fingerZ);
            if (Physics.Raycast(mFingerPos + new Vector3(0, 500, 0), Vector3.down, out hit, 800.0f, 2048))
            {
                mFingerPos = new Vector3(hit.point.x, hit.point.y, hit.point.z);
            }
            LoadFingerEffect(pPhaseInfo.moveToItem.fingerEffectId);
        }
    }

    public void LoadEffect(int effectId)
    {
        // The asset loads asynchronously; on error only a warning is logged and mFxObj stays null.
        var req = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect + "/" + effectId);
        req.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", effectId, req.Error);
                return;
            }

            if (transform == null)
            {
                return;
            }

            // The effect is parented at the zone's origin with identity rotation and unit scale,
            // then put with its children on layer 27.
            mFxObj = GameObject.Instantiate(r.Result);
            mFxObj.transform.parent = this.transform;
            mFxObj.transform.localPosition = Vector3.zero;
            mFxObj.transform.localRotation = Quaternion.identity;
            mFxObj.transform.localScale = Vector3.one;
            NGUITools.SetLayer(mFxObj, 27);
        });
    }

    public void LoadFingerEffect(int effectId)
    {
        var req = BundleResources.GetResources().LoadAssetAsync<GameObject>(SteinResType.Effect + "/" + effectId);
        req.OnCallback(r =>
        {
            if (!string.IsNullOrEmpty(r.Error))
            {
                Debug.LogWarningFormat("加载特效 [{0}] 失败.Error：{1}", effectId, req.Error);
                return;
            }

            if (transform == null)
            {
                return;
            }

            mFingerFxObj = GameObject.Instantiate(r.Result);
            mFingerFxObj.transform.parent = this.transform;
            // Unlike the zone effect, this one keeps the world finger position and is turned to
            // face the zone centre.
            mFingerFxObj.transform.position = mFingerPos;
            mFingerFxObj.transform.localRotation = Quaternion.identity;
            mFingerFxObj.transform.LookAt(this.transform);
            mFingerFxObj.transform.localScale = Vector3.one;
            NGUITools.SetLayer(mFingerFxObj, 27);
        });
    }

    public override void Active()
    {
        base.Active();

        mInTriger = false;
        // Module call 80 receives this phase while it is active; DeActive and a starting jump send
        // null instead.
        if (mNeedPath)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 80, this);
        }
        // 开启区域
        gameObject.SetActive(true);
    }

    public override void DeActive()
    {
        base.DeActive();

        // 关闭区域
        gameObject.SetActive(false);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 80, null);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other == null) return;
        IAreaTriggle triger = other.GetComponent<IAreaTriggle>();

        // Only the local player's own character view counts; other colliders and characters are
        // ignored.
        if ((triger is SteinCharacterView) && (triger as SteinCharacterView).ownerCharacter == RoleCharacter.GetInstance())
        {
            if (string.IsNullOrEmpty(mOrganPhaseItem.moveToItem.btName)) // 没有行为树的情况，使用跳跃路径点处理，如果两个都没有设置，则视为完成处理
            {
                if (mOrganPhaseItem.moveToItem.jumpPointList == null ||
                    mOrganPhaseItem.moveToItem.jumpPointList.Count == 0)
                {
                    if (OnOrganCompleteInvoke != null)
                        OnOrganCompleteInvoke(this, true);
                }
                else
                    StartCoroutine(DoJump());
            }
            else
            {
                // With a behaviour-tree name the phase does not complete on entry; in the shown
                // code it completes later through OnRoleHeadBtnClick.
                mInTriger = true;
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 80, this);
            }
        }
    }

    IEnumerator DoJump()
    {
        // Checks again each frame until the player's cast ends before jumping.
        while (RoleCharacter.GetInstance().combatController.IsCasting)
        {
            yield return 0.1f;
        }
        mInJump = true;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 80, null);
        // Each point's actionId and position go into two parallel lists at the same index, and
        // JumpTo receives both.
        List<Vector3> jumpPoints = new List<Vector3>();
        List<int> skillidActionlist = new List<int>();
        for (int i = 0; i < mOrganPhaseItem.moveToItem.jumpPointList.Count; ++i)
        {
            ProtoCommon.PointItem point = mOrganPhaseItem.moveToItem.jumpPointList[i];
            skillidActionlist.Add(point.actionId);
            jumpPoints.Add(new Vector3(point.x, point.y, point.z));
        }
        // QuestJump stays true for the whole jump; XBPetsCharacter.GoToParentPoint stops following
        // while it is set.
        RoleCharacter.GetInstance().QuestJump = true;

        RoleCharacter.GetInstance().JumpTo(skillidActionlist, jumpPoints).Callbackable().OnCallback(ar =>
        {
            try
            {
                RoleCharacter.GetInstance().QuestJump = false;
                RoleCharacter.GetInstance().HandleOnNeedPosSync();
                // Rethrowing a failed jump sends it to the catch, which snaps the player to the
                // last point's x,z truncated to int: a last point at (12.7, 3, -4.2) becomes
                // SetPos(12, -4).
                if (ar.Exception != null)
                {
                    throw ar.Exception;
                }
            }
            catch (Exception)
            {
                RoleCharacter.GetInstance().SetPos((int)jumpPoints[jumpPoints.Count - 1].x, (int)jumpPoints[jumpPoints.Count - 1].z);
            }

            // The phase completes as successful whether the jump finished or failed.
            if (OnOrganCompleteInvoke != null)
                OnOrganCompleteInvoke(this, true);
        });
    }
    private void OnTriggerExit(Collider other)
    {
        if (other == null || !mNeedPath)
            return;
        if (mInJump)
            return;

        {
            IAreaTriggle triger = other.GetComponent<IAreaTriggle>();
            if ((triger is SteinCharacterView) && (triger as SteinCharacterView).ownerCharacter == RoleCharacter.GetInstance())
            {
                mInTriger = false;
                // After the player leaves, the phase is passed to module call 80 again with
                // mInTriger false.
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 80, this);
            }
        }
    }

    /// <summary>
    /// With a trigger event id the phase stays open until XBOrganCharacter.OrganReportServerResp
    /// sees that id; this sends only once, with no retry.
    /// </summary>
    public void OnRoleHeadBtnClick()
    {
        // 触发
        if (string.IsNullOrEmpty(mOrganPhaseItem.moveToItem.triggerEventId) == false)
        {
            ProtoOrgan.C1252_OrganReportServerReqMessage req = new ProtoOrgan.C1252_OrganReportServerReqMessage();
            req.chainId = mChainId;
            req.eventId = mOrganPhaseItem.moveToItem.triggerEventId;
            Albenor.Commons.Network.Notification reqMsg = GameServerHelper.GetInstance().GetMessage(1252);
            reqMsg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(reqMsg);
        }
        else
        {
            if (OnOrganCompleteInvoke != null)
                OnOrganCompleteInvoke(this, true);
        }
    }
}
