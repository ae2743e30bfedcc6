using ProtoCommon;
using ProtoWardrobe;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 衣柜界面
/// </summary>
public class WardrobeUI: ASteinUIBase
{
    /// <summary>
    /// 衣柜等级标签
    /// </summary>
    private UILabel mTitleLabel;
    /// <summary>
    /// 衣柜容器
    /// </summary>
    private ContainerWidget mContain;
    /// <summary>
    /// 战力标签
    /// </summary>
    private UILabel mFightLabel;
    /// <summary>
    /// 后处理:用于初始化动态生成的组件
    /// </summary>
    /// <param name="widget">Widget.</param>
    public override void OnPostWidgetAssemble( WidgetBase widget )
    {
        base.OnPostWidgetAssemble( widget );

        switch( widget.widgetGo.name )
        {
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// 界面激活时调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart( object param = null )
    {
        // The grid is filled before the item handler is attached, so a click can only reach
        // ContainTemplateInvoke with the current contents.
        Refresh();

        // Removing before adding keeps a single subscription if OnStart runs again on the same
        // instance, so one click never sends two requests.
        mContain.container.OnItemEvent -= ContainTemplateInvoke;
        mContain.container.OnItemEvent += ContainTemplateInvoke;

        WardrobeManager.GetInst().OnScoreInvoke += RefreshScore;

        RefreshScore();
    }

    /// <summary>
    /// 打开开始,用来加载数据
    /// </summary>
    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// 打开完毕,用来进行一系列表现
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 手工编辑控件
    /// </summary>
    protected override void ManualAssembleUI()
    {
        // mContain must already be assigned by OnPostWidgetAssemble, and the item prefab must be
        // set before Refresh calls SetContents.
        base.ManualAssembleUI();

        //设置衣柜容器内的元素Item类型
        var item = base.Module.LoadGameObject("WardrobeTemplate").EnsureComponent<WardrobeTemplate>();
        mContain.SetPrefab(item);
    }

    /// <summary>
    /// UI出现的默认位置
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    /// <summary>
    /// UI出现的显示器类型
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// 是否全屏
    /// </summary>
    public override bool FullScreen
    {
        get { return true; }
    }

    /// <summary>
    /// 界面关闭时调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStop( object param = null )
    {
        // These two removals match the subscriptions made in OnStart. Without them, a closed
        // screen would keep reacting to item and score events.
        mContain.container.OnItemEvent -= ContainTemplateInvoke;
        WardrobeManager.GetInst().OnScoreInvoke -= RefreshScore;
    }

    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    public void OnClickClose()
    {
        SelfClose(null);
    }

    /// <summary>
    /// 升级按钮点击
    /// </summary>
    public void OnClickUpgrade()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, XBModuleDefine.DefineShape.UI_WARDROBE_UPGRADE, null);
    }

    /// <summary>
    /// 属性按钮点击
    /// </summary>
    public void OnClickAttri()
    {
        C1424_WardrobeAttrPanelReqMessage message = new C1424_WardrobeAttrPanelReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1424);
        notification.SetData<C1424_WardrobeAttrPanelReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Handles every item event, whatever eventOp is. A slot with no instanceId is still locked, so
    /// the click sends an unlock request for its indexId. An unlocked slot opens the detail screen
    /// with the same slot data.
    /// </summary>
    public void ContainTemplateInvoke(int eventOp, ASUIItemBase item)
    {
        WardrobeTemplate template = item as WardrobeTemplate;
        WardrobeInfoItem data = template.mData;
        if (string.IsNullOrEmpty(data.instanceId))
        {
            C1423_WardrobeUnlockReqMessage message = new C1423_WardrobeUnlockReqMessage();
            message.indexId = data.indexId;
            Notification notification = GameServerHelper.GetInstance().GetMessage(1423);
            notification.SetData<C1423_WardrobeUnlockReqMessage>(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, (int)UIModuleID.WardrobeDetailUI, data);
        }
    }

    /// <summary>
    /// 刷新战力
    /// </summary>
    public void RefreshScore()
    {
        int score = WardrobeManager.GetInst().mMsg.sumBattleScore;
        // Zero or a negative total hides the label rather than showing "0". Any positive value is
        // shown as a plain number.
        if(score <= 0)
        {
            mFightLabel.gameObject.SetActive(false);
            return;
        }else
        {
            mFightLabel.gameObject.SetActive(true);
        }
        mFightLabel.text = WardrobeManager.GetInst().mMsg.sumBattleScore.ToString();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh()

    {
        // Format string 23207 takes the wardrobe level as its only argument.
        mTitleLabel.text = string.Format(ManualLangCommon.GetString(23207), WardrobeManager.GetInst().mMsg.upgradeItem.level);
        mContain.SetContents(WardrobeManager.GetInst().mMsg.wardrobeItems.ToArray());
        mContain.container.Reposition();
    }

    public void OnClickHelp()
    {
        C1425_WardrobeHelpReqMessage message = new C1425_WardrobeHelpReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1425);
        notification.SetData<C1425_WardrobeHelpReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
