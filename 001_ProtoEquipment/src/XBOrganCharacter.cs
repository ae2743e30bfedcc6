/*
 * Runs one organ chain as an ordered queue of phases. Init builds one child object and phase
 * component per configured phase. The head of mOrganItemList is the running phase, and each
 * success moves it to the completed list and activates the next. Server responses come in through
 * OrganReportServerResp and finish the head phase when its event id matches. Every completion is
 * first passed on to OnOrganBaseCompleteInvoke.
 */
using ProtoOrgan;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

// 特殊场景(教学)角色相关的角色Actor
public class XBOrganCharacter : MonoBehaviour
{
    public bool mActive;
    public bool mFinish;
    public ProtoOrgan.OrganChainItem mOrgenInfo;
    int mOrgenIndex = 0;
    /// <summary>
    /// Pending phases in configured order; index 0 is the one running.
    /// </summary>
    public List<OrganBase> mOrganItemList = new List<OrganBase>();
    public List<OrganBase> mOrganCompleteItemList = new List<OrganBase>();

    public OrganComplete OnOrganBaseCompleteInvoke;

    public void Init(ProtoOrgan.OrganChainItem pOrgenInfo)
    {
        mOrgenInfo = pOrgenInfo;
        mOrganItemList.Clear();
        mOrganCompleteItemList.Clear();

        for (int i = 0; i < pOrgenInfo.phaseList.Count; i++)
        {
            // Each phase gets its own child named by its index, such as "0" or "1", so phases keep
            // separate colliders and coroutines.
            GameObject obj = new GameObject(i.ToString());
            obj.transform.parent = this.transform;
            obj.transform.position = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;

            OrganBase organ = null;
            // Types 1 to 5 select the five phase classes; every phase is initialised now, but only
            // the head is activated.
            switch (pOrgenInfo.phaseList[i].baseItem.organType)
            {
                case 1: // 移动触发
                    organ = obj.AddComponent<OrganTriger>();
                    break;
                case 2: // 小游戏
                    organ = obj.AddComponent<OrganGame>();
                    break;
                case 3: // 动作流程
                    organ = obj.AddComponent<OrganAnimator>();
                    break;
                case 4: // 动画
                    organ = obj.AddComponent<OrganCinema>();
                    break;
                case 5: // 服务器上报
                    organ = obj.AddComponent<OrganServer>();
                    break;
            }
            organ.Init(pOrgenInfo.chainId, pOrgenInfo.phaseList[i]);
            organ.OnOrganCompleteInvoke = OnPhaseCompleteInvoke;
            mOrganItemList.Add(organ);
        }
        // Without autoStart, ActiveOrgan must be called later, and it needs at least one pending
        // phase.
        if (pOrgenInfo.autoStart)
            ActiveOrgan();
    }

    void OnPhaseCompleteInvoke(OrganBase pOrgan, bool bSuccess)
    {
        // 每个阶段都有单独的机会判断完成与否
        if(OnOrganBaseCompleteInvoke != null)
            OnOrganBaseCompleteInvoke(pOrgan, bSuccess);

        if (mOrganItemList.Count > 0 &&
            mOrganItemList[0] == pOrgan)
        {
            // A failed head phase is activated again instead of being skipped.
            if(bSuccess == false)
            {
                mOrganItemList[0].Active();
            }
            else
            {
                // 完成
                pOrgan.DeActive();
                // The finished phase, already deactivated so its resends and zone stop, moves to
                // the completed list before the next head starts.
                mOrganCompleteItemList.Add(pOrgan);
                mOrganItemList.RemoveAt(0);

                if (mOrganItemList.Count > 0)
                    mOrganItemList[0].Active();
            }
        }
        else // 不是本组织体中正在执行的阶段，直接配置为失败
        {
            // A completion from any phase other than the head ends the chain: each pending
            // server-report phase sends its event once, every pending phase is deactivated, and
            // the queue is emptied.
            for (int i = 0; i < mOrganItemList.Count; i++)
            {
                if(mOrganItemList[i] is OrganServer)
                {
                    ProtoOrgan.C1252_OrganReportServerReqMessage req = new ProtoOrgan.C1252_OrganReportServerReqMessage();
                    req.chainId = mOrgenInfo.chainId;
                    req.eventId = mOrganItemList[i].mOrganPhaseItem.reportItem.eventId;
                    Albenor.Commons.Network.Notification reqMsg = GameServerHelper.GetInstance().GetMessage(1252);
                    reqMsg.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(reqMsg);
                }

                mOrganItemList[i].DeActive();
                mOrganCompleteItemList.Add(pOrgan);
            }
            mOrganItemList.Clear();
        }
    }

    public void ActiveOrgan()
    {
        mOrganItemList[0].Active();
    }

    public void Release()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Only the head phase can complete here, and only when the id equals the one its type uses:
    /// reportItem.eventId, movieItem.endEventId or moveToItem.triggerEventId; other ids and types
    /// are ignored.
    /// </summary>
    public void OrganReportServerResp(string eventID)
    {
        if(mOrganItemList.Count > 0)
        {
            if(mOrganItemList[0] is OrganServer)
            {
                if(mOrganItemList[0].mOrganPhaseItem.reportItem.eventId == eventID)
                {
                    OnPhaseCompleteInvoke(mOrganItemList[0], true);
                }
            }
            else if (mOrganItemList[0] is OrganCinema)
            {
                if(mOrganItemList[0].mOrganPhaseItem.movieItem.endEventId == eventID)
                {
                    OnPhaseCompleteInvoke(mOrganItemList[0], true);
                }                
            }
            else if(mOrganItemList[0] is OrganTriger &&
                mOrganItemList[0].mOrganPhaseItem.moveToItem.triggerEventId == eventID)
            {
                OnPhaseCompleteInvoke(mOrganItemList[0], true);
            }
        }
    }
}
