/*
 * Full-screen hub of the Shape module with tabs for fashion, wing, mount and wardrobe. Each tab
 * click closes the module's book, fashion and wardrobe sub-windows and opens its own, while the
 * hub keeps the toggles, the currency bar and the battle score. OnStart stores the tab index it is
 * given, and OnOpenComplete uses that index to pick a starting tab once the widgets exist.
 * OnOpenComplete also opens a chat-system window parented to this one, which OnStop closes. Wing
 * and mount share the book window, which is refreshed in place when it is open and opened with the
 * shape type otherwise.
 */
using UnityEngine;
using ProtoMount;
using ProtoCommon;

public class ShapeMainUI : ASteinUIBase
{
    private GameObject mCloseBtn;
    private UIToggle mFashionToggle;
    private UIToggle mWingToggle;
    private UIToggle mMountToggle;
    private UIToggle mWardrobeToggle;
    private CommonCurrencyHelper mCurrencyHelper;
    private UILabel mFightLabel;
    private GameObject mWardrobeBtn;
    private GameObject FashionHeadImg;
    private GameObject WingHeadImg;
    private GameObject MountHeadImg;

    private int mIndex;

    public override void OnStart(object param = null)
    {
        // A null parameter gives index 0, which selects no tab; a non-null parameter must be a
        // boxed int or the cast throws.
        if (param == null)
        {
            mIndex = 0;
        }
        else
        {
            mIndex = (int)param;
        }
    }
    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mCurrencyHelper.Init();
        mFightLabel.text = RoleCharacter.GetInstance().GetAtt(XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE).ToString();
        // Every toggle is cleared first, so just the tab picked by mIndex ends up checked.
        mFashionToggle.Set(false);
        mWingToggle.Set(false);
        mMountToggle.Set(false);
        mWardrobeToggle.Set(false);

        // Indexes 1, 3 and 4 go through the click handlers, which also close sub-windows. Indexes
        // 5, 6 and 7 set the toggle and open the window directly. Index 0, index 2 and any other
        // value leave every tab unchecked.
        switch (mIndex)
        {
            case 1:
                OnClickFashion();
                break;
            case 2:
                break;
            case 3:
                OnClickWing();
                break;
            case 4:
                OnClickMount();
                break;
            case 5:
                mWingToggle.Set(true);
                OpenWingBook();
                break;
            case 6:
                mMountToggle.Set(true);
                OpenMountBook();
                break;
            case 7:
                mWardrobeToggle.Set(true);
                OpenWardrobe();
                break;
        }        
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
        NewPlayGuideEvent();

        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mWingToggle.gameObject, FunctionDataManager.SHAPE_WING);

        //新旧时装切换
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion < 14)
        {
            // Below protocol version 14 the wardrobe tab is hidden and a separate button is shown,
            // gated by the wardrobe function state. OnClickWardrobe then opens the upgrade window
            // instead of switching tabs.
            mWardrobeToggle.gameObject.SetActive(false);
            mWardrobeBtn.SetActive(true);
            FunctionDataManager.GetInstance().SetObjectActiveByFunState(mWardrobeBtn, FunctionDataManager.SHAPE_WARDROBE);
        }
        else
        {
            mWardrobeToggle.gameObject.SetActive(true);
            mWardrobeBtn.SetActive(false);
        }

        FunctionDataManager.GetInstance().SetObjectActiveByFunState(mWingToggle.gameObject, FunctionDataManager.SHAPE_WING);

    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                mCloseBtn = widget.widgetGo;
                break;
            case "money_component":
                // The currency helper is added as a new component rather than fetched, and
                // OnOpenComplete initialises it after assembly.
                mCurrencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "FashionBtn":
                mFashionToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "WingBtn":
                mWingToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "MountBtn":
                mMountToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "WardrobeToggle":
                mWardrobeToggle = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WardrobeBtn":
                mWardrobeBtn = widget.widgetGo;
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    /// <summary>
    /// The hub slides in from the left on the main layer and reports itself as full screen.
    /// </summary>
    public override UIAnimatorType OpenAnim //打开界面动画类型
    {
        get
        {
            return UIAnimatorType.Left;
        }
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

    public override bool FullScreen  //是否是全屏界面
    {
        get
        {
            return true;
        }
    }

    public override void OnStop(object param = null)
    {
        // Closes the chat-system window opened in OnOpenComplete; the shape sub-windows are closed
        // by OnClickClose instead.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
    }

    #region 引导
    public void NewPlayGuideEvent()
    {
        // The mount guide step is checked first, so when it is open the wing guide is not started.
        // Each guide's handler is the same tab click a player would make.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2024, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMountToggle.gameObject, OnClickMount, 2024, 3);
        }
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2028, 3))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mWingToggle.gameObject, OnClickWing, 2028, 3);
        }
        
    }

    /// <summary>
    /// Reached through the module's CALLER_GUIDE message. Each listed guide id points its next step
    /// at the close button, and any other id does nothing.
    /// </summary>
    public void PlayGuide(int guideIndex)
    {
        switch(guideIndex)
        {
            case 2034:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, OnClickClose, 2034, 6);
                break;
            case 2024:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, OnClickClose, 2024, 5);
                break;
            case 2028:
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, OnClickClose, 2028, 5);
                break;
        }
    }
    #endregion

    #region 点击响应
    public void OnClickClose()
    {
        // Sub-windows are closed before the hub so that none stays open after the hub closes.
        CloseAllSub();
        SelfClose();
    }

    public void CloseAllSub()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.FASHION_MAIN);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.WARDROBE_MAIN);
    }
    public void OnClickFashion()
    {
        CloseAllSub();
        mFashionToggle.Set(true);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.FASHION_MAIN);
    }
    public void OnClickWing()
    {
        CloseAllSub();
        mWingToggle.Set(true);
        OpenWingBook();
    }
    public void OpenWingBook()
    {
        // An open book window is told to reload for wings instead of being opened again; otherwise
        // it opens with the wing type as its start parameter.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_BOOK_REFRESH_PROTOCOL, (int)ShapeType.ST_WING);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK, (int)ShapeType.ST_WING);
        }
    }
    public void OnClickMount()
    {
        CloseAllSub();
        mMountToggle.Set(true);
        OpenMountBook();
    }
    /// <summary>
    /// Same pattern as OpenWingBook, using the mount type.
    /// </summary>
    private void OpenMountBook()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.MSG_BOOK_REFRESH_PROTOCOL, (int)ShapeType.ST_MOUNT);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_BOOK, (int)ShapeType.ST_MOUNT);
        }
    }
    public void OnClickWardrobe()
    {
        // On older servers the click opens the upgrade window over the hub and leaves the current
        // tab and sub-windows as they are.
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion < 14)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.WARDROBE_UPGRADE);
            return;
        }

        CloseAllSub();
        mWardrobeToggle.Set(true);
        OpenWardrobe();
    }
    public void OpenWardrobe()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.WARDROBE_MAIN);
    }
    #endregion
}
