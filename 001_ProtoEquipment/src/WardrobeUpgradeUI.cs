/*
 * Full-screen wardrobe upgrade screen that lists attribute rows and shows either the upgrade cost
 * with an upgrade button or a maximum-level marker. OnStart reads WardrobeManager's current
 * message, caches its maximum level and passes the upgrade data to Refresh. Refresh fills the
 * container of WardrobeUpgradeAttriTemplate rows and picks the view by comparing the level with
 * that cached maximum. The upgrade button only sends a request, and nothing in this class redraws
 * the screen afterwards, so Refresh must be called again with new data for changes to appear.
 */
using ProtoCommon;
using ProtoWardrobe;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 衣柜升级界面
/// </summary>
public class WardrobeUpgradeUI: ASteinUIBase
{
    /// <summary>
    /// 容器
    /// </summary>
    private ContainerWidget mContain;

    /// <summary>
    /// 等级
    /// </summary>
    private UILabel mLevelLabel;

    /// <summary>
    /// 消耗
    /// </summary>
    private UILabel mConsumeLabel;

    /// <summary>
    /// 升级按钮
    /// </summary>
    private GameObject mLevelupBtn;

    /// <summary>
    /// MAX
    /// </summary>
    private GameObject mMax;

    /// <summary>
    /// Set only in OnStart, and Refresh compares against it, so Refresh relies on OnStart having
    /// run first.
    /// </summary>
    private int mMaxLevel;

    /// <summary>
    /// 后处理:用于初始化动态生成的组件
    /// </summary>
    /// <param name="widget">Widget.</param>
    public override void OnPostWidgetAssemble( WidgetBase widget )
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Consume":
                mConsumeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LevelupBtn":
                mLevelupBtn = widget.widgetGo;
                break;
            case "Max":
                mMax = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// 界面激活时调用
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart( object param = null )
    {
        var msg = WardrobeManager.GetInst().mMsg;
        mMaxLevel = msg.upgradeMaxLevel;
        Refresh(msg.upgradeItem);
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
        base.ManualAssembleUI();

        //设置衣柜容器内的元素Item类型
        var item = base.Module.LoadGameObject("WardrobeUpgradeAttriTemplate").EnsureComponent<WardrobeUpgradeAttriTemplate>();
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

    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh(WardrobeUpgradeItem data)
    {
        // A null argument leaves the screen unchanged.
        if(data == null)
        {
            return;
        }

        mContain.SetContents(data.attrItem.ToArray());
        mContain.container.Reposition();
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(1001187), data.level);
        // Below the maximum, for example level 4 of 10, the button and cost are shown. At or above
        // it, the cost is hidden and the max marker is shown.
        if (data.level < mMaxLevel)
        {
            mLevelupBtn.SetActive(true);
            mMax.SetActive(false);
            mConsumeLabel.gameObject.SetActive(true);
            // The two branches differ only in the color tag placed before the owned amount, chosen
            // by whether the owned token count covers the cost. For example, owning 80 against a
            // cost of 100 takes the else branch and shows 80/100.
            if (RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(data.tokenItem.type) >= data.tokenItem.num)
            {
                mConsumeLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(33107, true)
                     + CommonTools.GetTokenTypeName(data.tokenItem.type) + "[238918] "
                    + RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(data.tokenItem.type)
                    + "/" + data.tokenItem.num;
            }
            else
            {
                mConsumeLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(33107, true)
                    + CommonTools.GetTokenTypeName(data.tokenItem.type) + "[ff0000] "
                    + RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(data.tokenItem.type)
                    + "/" + data.tokenItem.num;
            }
           
        }
        else
        {
            mLevelupBtn.SetActive(false);
            mMax.SetActive(true);
            mConsumeLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 面板关闭按钮事件
    /// </summary>
    public void OnClickClose()
    {
        SelfClose(null);
    }

    /// <summary>
    /// 升级按钮事件
    /// </summary>
    public void OnClickLevelup()
    {
        // Sends message id 1421 with no fields set on the request.
        C1421_WardrobeUpgradeReqMessage message = new C1421_WardrobeUpgradeReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1421);
        notification.SetData<C1421_WardrobeUpgradeReqMessage>(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
