/*
 * Drives the full-screen character window, which has up to four tabs: role, title, grade and fairy
 * method. OnStart stores the requested tab index and calls ProcessToggle, which hides tabs whose
 * function is not open and stacks the rest vertically. OnOpenComplete clears every toggle and then
 * calls the click handler for the stored index. Each handler returns early if its toggle is
 * already on, resets the currency bar and then sends a server request or opens or calls another
 * module. The chat bar opened here is closed in OnStop, and OnClickClose closes the sub-windows
 * before closing this window.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoGrade;
using ProtoTitle;
using ProtoAttri;
using System;

public class RoleMainUI : ASteinUIBase
{
    private UIToggle mRoleToggle;
    private UIToggle mTitleToggle;
    private UIToggle mGradeToggle;
    private UIToggle mFairyMethodToggle;
    private CommonTokenHelper mCurrencyHelper;
    private UILabel mTitleLabel;
    private int mIndex;

    private GameObject mCloseBtn;

    /// <summary>
    /// Tab slots in display order. Slots 0 and 1 are filled during assembly, slots 2 and 3 only by
    /// ProcessToggle when their function is open, and null slots are skipped during layout.
    /// </summary>
    private UIToggle[] ItemsList = new UIToggle[4];
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            mIndex = 0;
        }
        else
        {
            // A non-null param must be a boxed int; any other type makes the cast throw
            // InvalidCastException.
            mIndex = (int)param;
        }
        ProcessToggle();
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.AlphaGrowth;
        }
    }
    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mCurrencyHelper.Init(new List<int> { TokenTypeEnum.Silver, TokenTypeEnum.Coin, TokenTypeEnum.RealBindGold, TokenTypeEnum.Gold });

        // Clearing all toggles first lets the chosen handler below pass its early-return check on
        // the toggle value.
        mRoleToggle.Set(false);
        mTitleToggle.Set(false);
        mGradeToggle.Set(false);
        mFairyMethodToggle.Set(false);

        // Indexes 2, 3 and 4 map to title, grade and fairy method; index 1, or any value not
        // listed, selects no tab.
        switch (mIndex)
        {
            case 0:

                OnClickRole();
                break;
            case 2:

                OnClickTitle();
                break;
            case 3:
                OnClickGrade();
                break;
            case 4:
                OnClickFairyMethod();
                break;
        }

        // Opens the chat bar of full-screen windows (UI_EVERYUI_CHAT) with this view. OnStop sends the
        // matching CloseUI.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, this);

        NewPlayGuideEvent();
    }

    public void NewPlayGuideEvent()
    {
        // Registers the grade toggle for ArmyRankUpgrade guide step 2, with OnClickGrade as the
        // guided action, only while that step is open.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.ArmyRankUpgrade, 2))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mGradeToggle.gameObject, OnClickGrade, XBModuleDefine.DefinePlayerGuide.ArmyRankUpgrade, 2);
        }
    }
    public void OpenCloseGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.Oper_InterClose, 2))
        {
            // Registers the close button for Oper_InterClose guide step 2, with OnClickClose as
            // the guided action.
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, () => { OnClickClose(); }, XBModuleDefine.DefinePlayerGuide.Oper_InterClose, 2);
        }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "token_component":
                mCurrencyHelper = widget.widgetGo.AddComponent<CommonTokenHelper>();
                break;
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleBtn":
                mRoleToggle = widget.widgetGo.GetComponent<UIToggle>();
                ItemsList[0] = mRoleToggle;
                break;
            case "TitleBtn":
                mTitleToggle = widget.widgetGo.GetComponent<UIToggle>();
                ItemsList[1] = mTitleToggle;
                break;
            case "GradeBtn":
                mGradeToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "FairyMethodBtn":
                mFairyMethodToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, null);
    }

    public void OnClickClose()
    {
        CloseAllSub();
        this.SelfClose(null);
    }

    /// <summary>
    /// 关闭所有子界面
    /// </summary>
    public void CloseAllSub()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_TITLE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineArmyRank.MODULE_ID, XBModuleDefine.DefineArmyRank.UIMain, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFairyMethod.MODULE_ID, XBModuleDefine.DefineFairyMethod.UI_MAIN, null);
    }

    /// <summary>
    /// 点击角色
    /// </summary>
    public void OnClickRole()
    {
        // Returns early when the tab is already selected, so repeated clicks send no second
        // request.
        if (mRoleToggle.value) return;
        mCurrencyHelper.Init(new List<int> { TokenTypeEnum.Silver, TokenTypeEnum.Coin, TokenTypeEnum.RealBindGold, TokenTypeEnum.Gold });
        mTitleLabel.text = ManualLangCommon.GetString(293);
        mRoleToggle.Set(true);

        // Sends request 1101 with no fields set; this method neither waits for nor reads a reply.
        C1101_RoleAttrPanelReqMessage msg = new C1101_RoleAttrPanelReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1101);
        notification.SetData<C1101_RoleAttrPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 点击称号
    /// </summary>
    public void OnClickTitle()
    {
        if (mTitleToggle.value) return;
        mCurrencyHelper.Init(new List<int> { TokenTypeEnum.Silver, TokenTypeEnum.Coin, TokenTypeEnum.RealBindGold, TokenTypeEnum.Gold });
        mTitleLabel.text = ManualLangCommon.GetString(190106);
        mTitleToggle.Set(true);
        // Unlike the role and grade tabs, this tab sends no server request and opens the title
        // window instead.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_TITLE);
    }

    /// <summary>
    /// 点击等级
    /// </summary>
    public void OnClickGrade()
    {
        if (mGradeToggle.value) return;
        // The currency bar is reset before the function check, so it changes even when the tab is
        // refused below.
        mCurrencyHelper.Init(new List<int> { TokenTypeEnum.Silver, TokenTypeEnum.Coin, TokenTypeEnum.RealBindGold, TokenTypeEnum.Gold });

        // If the grade function is not open, an alert with text 10100 is shown and the toggle and
        // heading stay as they were.
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.GRADE) != EnumFunctionState.Open)
        {
            AlertHelper.Text(ManualLangCommon.GetString(10100), 3);
            return;
        }
        mTitleLabel.text = ManualLangCommon.GetString(46000);
        mGradeToggle.Set(true);

        C0771_GradeReqMessage msg = new C0771_GradeReqMessage();
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(771);
        notification.SetData<C0771_GradeReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 点击仙法
    /// </summary>
    public void OnClickFairyMethod()
    {
        if (mFairyMethodToggle.value) return;
        // This tab shows Essence in place of RealBindGold in the currency bar and does not change
        // the heading text.
        mCurrencyHelper.Init(new List<int> { TokenTypeEnum.Silver, TokenTypeEnum.Coin, TokenTypeEnum.Essence, TokenTypeEnum.Gold });
        mFairyMethodToggle.Set(true);

        // The fairy method view goes through CallModule with OP_OPEN and a false argument, not
        // through OpenUI.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFairyMethod.MODULE_ID, XBModuleDefine.DefineFairyMethod.OP_OPEN, false);
    }

    public void RefreshTitle(string title)
    {
        // Lets other code replace the heading text directly.
        mTitleLabel.text = title;
    }

    public void ProcessToggle()
    {

        //等级系统开启状态
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.GRADE) == EnumFunctionState.Open)
        {
            // Only an open grade function puts its toggle into a layout slot; otherwise the slot
            // is not filled and the toggle is hidden.
            ItemsList[2] = mGradeToggle;
        }
        else
        {
            mGradeToggle.gameObject.SetActive(false);
        }
        //仙法系统
        if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAIRYMETHOD) == EnumFunctionState.Open)
        {
            ItemsList[3] = mFairyMethodToggle;
        }
        else
        {
            mFairyMethodToggle.gameObject.SetActive(false);
        }

        // Visible tabs are stacked downward 110 units apart, which closes gaps left by hidden
        // tabs. With grade closed and fairy method open, role sits at y 0, title at -110 and fairy
        // method at -220.
        Vector3 Initial = new Vector3(0, 0, 0);
        int Ycout = 0;
        for (int i = 0; i < ItemsList.Length; i++)
        {
            UIToggle toggle = ItemsList[i];

            if (toggle == null)
            {
                continue;
            }

            // Activates each listed toggle again, in case it was hidden earlier.
            toggle.gameObject.SetActive(true);
            toggle.transform.localPosition = new Vector3(Initial.x, Initial.y - (Ycout * 110), Initial.z);
            Ycout++;
        }
    }
}
