/*
 * Fills one row of the apprentice target list from a MasterApprenticeTargetDataItem: the target's
 * name, its first reward item, progress and earned score, and which of the go, claim or claimed
 * widgets is visible. Live progress comes from MasterManager by targetId. With no progress record
 * the row shows zero progress and at most the go button. The go and claim handlers send server
 * requests built from the stored mTarget, and the icon handler opens tips or the award list, so
 * SetContentImpl must run with non-null content before any of them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///  徒弟奖励目标列表item
/// </summary>
public class MasterTargetTemplate : ASUIItemBase
{
    private GameObject mPanel;
    private UILabel mNameLabel;
    private UILabel mProgressLabel;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    private UILabel mScoreLabel;
    public GameObject mGoBtn;
    public GameObject mGetBtn;
    public GameObject mGot;
    public ProtoMaster.MasterApprenticeTargetDataItem mTarget;
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Progress":
                mProgressLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score":
                mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoBtn":
                mGoBtn = widget.widgetGo;
                break;
            case "GetBtn":
                mGetBtn = widget.widgetGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // A null entry hides the row, and mTarget keeps its previous value.
            mPanel.SetActive(false);
            return;
        }
        mTarget = content as ProtoMaster.MasterApprenticeTargetDataItem;
        mPanel.SetActive(true);
        mNameLabel.text = mTarget.targetDetail;

        // Only the first reward cell is shown here; OnClickIcon rebuilds the full list when
        // tapped.
        mCell = CommonTools.GetItemCell(mTarget.rewardItems)[0];
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        mNumLabel.text = CommonTools.GetChineseAmount(mCell.count);
        ProtoMaster.MasterApprenticeTargetItem tItem = MasterManager.GetInstance().GetTargetInstance(mTarget.targetId);
        // 若无进度 则显示0/targetMax
        if(tItem == null)
        {
            mProgressLabel.text = string.Format("[524E66]{0}/{1}", 0, mTarget.progressMax);
            mScoreLabel.text = string.Format("{0}/{1}", 0, mTarget.rewardScore);
        }
        else
        {
            // The progress color tag switches once progress reaches progressMax. For example, 3/5
            // uses the first tag, while 5/5 or 6/5 uses the second.
            if (tItem.progress < mTarget.progressMax)
            {
                mProgressLabel.text = string.Format("[524E66]{0}/{1}", tItem.progress, mTarget.progressMax);
            }
            else
            {
                mProgressLabel.text = string.Format("[1D7E09]{0}/{1}", tItem.progress, mTarget.progressMax);
            }
            // Score is proportional to progress in integer math and capped at rewardScore. With
            // progress 3, max 5 and score 100, the result is 300/5 = 60; progress 7 gives 140,
            // which is capped to 100.
            int tScore = Mathf.Min(tItem.progress * mTarget.rewardScore / mTarget.progressMax, mTarget.rewardScore);
            mScoreLabel.text = string.Format("{0}/{1}", tScore, mTarget.rewardScore);
        }
        // 是师父
        if(tItem == null || MasterManager.GetInstance().mIdentity == 1 && mTarget.type == 0)
        {
            mGoBtn.SetActive(mTarget.targetGoId > 0);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
        }
        else
        {
            RefreshState(tItem.targetStatus);
        }        
    }

    public void RefreshProgress(int progress)
    {
        // Writes the plain count, without the color tags that SetContentImpl adds.
        mProgressLabel.text = string.Format("{0}/{1}", progress, mTarget.progressMax);
    }

    /// <summary>
    /// State 0 shows the go button only if the target has a go id, 1 shows claim, and 2 shows
    /// claimed; any other value hides all three.
    /// </summary>
    public void RefreshState(int state)
    {
        mGoBtn.SetActive(state == 0 && mTarget.targetGoId > 0);
        mGetBtn.SetActive(state == 1);
        mGot.SetActive(state == 2);
    }

    // 前往
    public void OnClickGo()
    {
        ProtoProceed.C1021_ProceedGoReqMessage tMessage = new ProtoProceed.C1021_ProceedGoReqMessage();
        Albenor.Commons.Network.Notification tNotif = GameServerHelper.GetInstance().GetMessage(1021);

        // goId is the target's targetGoId. The award and master panels are closed right after
        // sending, without waiting for a reply.
        tMessage.goId = mTarget.targetGoId;
        tNotif.SetData(tMessage);
        GameServerHelper.GetInstance().SendMessage(tNotif);

        // 关闭奖励界面
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_AWARD);
        // 关闭师徒面板
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER);
    }

    // 领取
    public void OnClickGet()
    {
        ProtoMaster.C2947_MasterApprenticeTargetReceiveReqMessage tMessage = new ProtoMaster.C2947_MasterApprenticeTargetReceiveReqMessage();
        Albenor.Commons.Network.Notification tNotif = GameServerHelper.GetInstance().GetMessage(2947);
        // Only the target id is sent, and the row's buttons are not changed here.
        tMessage.targetId = mTarget.targetId;
        tNotif.SetData(tMessage);
        GameServerHelper.GetInstance().SendMessage(tNotif);
    }

    // 查看道具 
    public void OnClickIcon()
    {
        List<ItemCell> tCells = CommonTools.GetItemCell(mTarget.rewardItems);
        if(tCells.Count == 1)
        {
            TipsUtils.OpenTips(TipsSource.None, tCells[0]);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_AWARD, tCells);
        }
    }
}
