/*
 * One achievement row on the carnival main screen. SetContentImpl fills the description, progress
 * and reward goods from a CarnivalReachItem and picks Go, Get or Got. Get sends a 933 claim with
 * the main UI's mItemID; Go sends a 1021 go request and closes UI slot 0.
 */
using System;
using System.Linq;
using UnityEngine;

public class CarnivalReachItem : ASUIItemBase
{
    UILabel mName;
    UILabel mProgress;
    GameObject mGetBtn;
    GameObject mGoBtn;
    GameObject mGot;
    ContainerWidget mContain;


    public ProtoCarnival.CarnivalReachItem mReach = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Get_Btn":
                mGetBtn = widget.widgetGo;
                break;
            case "Go_Btn":
                mGoBtn = widget.widgetGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mReach = content as ProtoCarnival.CarnivalReachItem;
        mName.text = mReach.desc;
        // Progress uses one color tag when curValue reaches reachValue and another below it; 2/10
        // takes the second tag.
        mProgress.text = (mReach.curValue >= mReach.reachValue ? "[3d2200]" : "[ff0000]") + mReach.curValue + "/" + mReach.reachValue;
        SetBtn(mReach.goId, mReach.award);

        _moduleId = XBModuleDefine.DefineCarnival.MODULE_ID;


        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(base.OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mReach.reward, true).ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// A positive goId shows only Go. Otherwise award true shows Get and false shows Got, so award
    /// marks a reward that can still be claimed.
    /// </summary>
    public void SetBtn(int goID, bool isAward)
    {
        if (goID > 0)
        {
            mGoBtn.SetActive(true);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
        }
        else
        {
            mGoBtn.SetActive(false);
            mGetBtn.SetActive(isAward);
            mGot.SetActive(!isAward);
        }
    }



    public void OnClickGet()
    {
        // Needs the main UI open, because its mItemID is read directly.
        CarnivalMainUI carnivalMainUI = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineCarnival.MODULE_ID).GetOpennedUi(XBModuleDefine.DefineCarnival.UI_MAIN) as CarnivalMainUI;
        ProtoCarnival.C0933_CarnivalReachAwardReqMessage protoMsg = new ProtoCarnival.C0933_CarnivalReachAwardReqMessage();
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(933);
        protoMsg.itemId = carnivalMainUI.mItemID;//活动ID
        protoMsg.reachId = mReach.reachId;//成就ID
        req.SetData(protoMsg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void OnClickGo()
    {
        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(1021);
        msg.goId = mReach.goId;
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
        // Closes slot 0, which CarnivalModule registers as CarnivalMainUI.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, 0, null);
    }
}
