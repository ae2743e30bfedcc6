/*
 * Displays the details of one instance taken from a C0677_InstanceInfoRespMessage, and sends a
 * request to enter it. OnPostWidgetAssemble binds the labels, the enter button and a reward
 * container by widget name. ManualAssembleUI gives the container its item prefab. OnStart fills
 * every field from curInstance and then sets the button state. OnEntryInstanceBtnClick sends a 623
 * request with curInstance.instanceId and closes the panel, and OnMaskClick closes it without
 * sending anything.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoMarry;
using ProtoInstance;
using Albenor.Commons.Network;

/// <summary>
/// 副本界面
/// </summary>
public class MarriageInstanceInfo : ASteinUIBase
{
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Each widget is cast to the wrapper type its name implies, so that the NGUI component
        // inside can be reached.
        switch(widget.widgetGo.name)
        {
            case "name":
                // this.name here refers to the UILabel field declared in this class, not to the
                // inherited string name.
                this.name = (widget as SUILableWidget).lable;
                break;
            case "desc":
                this.desc = (widget as SUILableWidget).lable;
                break;
            case "level_limit":
                this.levelLimit = (widget as SUILableWidget).lable;
                break;
            case "player_limit":
                this.playerLimit = (widget as SUILableWidget).lable;
                break;
            case "week_num":
                this.weekNum = (widget as SUILableWidget).lable;
                break;
            case "enter_instance_btn":
                this.enterBtn = (widget as SUIButtonWidget).button;
                // The sprite on the same object is kept so that SetBtnState can gray it when the
                // button is disabled.
                this.enterBtnSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "reward_container":
                this.rewardContainer = widget as ContainerWidget;
                break;
        }

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The simple_goods_item object is loaded from the module and given a SimpleGoodsItem
        // component if it has none. The container then uses it as the template for each reward.
        SimpleGoodsItem cell = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(this.Module.LoadGameObject("simple_goods_item"));
        this.rewardContainer.SetPrefab(cell);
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

    public override UIPanel.RenderQueue RenderQueue
    {
        get
        {
            return UIPanel.RenderQueue.STACK_TOP;
        }
    }

    public override void OnStart(object param)
    {
        // Only a null instanceItem returns early, so param must be a
        // C0677_InstanceInfoRespMessage.
        curInstance = (param as C0677_InstanceInfoRespMessage).instanceItem;
        if (curInstance == null)
            return;
        this.name.text = curInstance.name;
        this.desc.text = curInstance.desc;
        // The level text turns red only when the player's level is below levelLimit, for example
        // level 30 against a limit of 35.
        this.levelLimit.text = (RoleCharacter.GetInstance().RolePlayer.Level < curInstance.levelLimit ? "[ff0000]" : string.Empty) + string.Format(ManualLangCommon.GetString(240000),curInstance.levelLimit);
        string strContent = ManualLangCommon.GetString(14029);
        strContent = string.Format(strContent, curInstance.minPlayerNum);
        this.playerLimit.text = strContent;
        // A positive maxPassTimes acts as a limit, and the remaining count is maxPassTimes -
        // passTimes. For example, 3 of 5 used shows 2/5, and a remaining count of 0 or less shows
        // in red, such as 0/5. A limit of 0 or less shows a fixed string instead.
        if (curInstance.maxPassTimes > 0)
        {
            int num = curInstance.maxPassTimes - curInstance.passTimes;
            this.weekNum.text = (num > 0 ? string.Empty : "[ff0000]") + string.Format("{0}/{1}",num,curInstance.maxPassTimes);
        }
        else
        {
           this.weekNum.text = ManualLangCommon.GetString(14009);
        }
        
        // Every reward item becomes a cell, and the container receives the cells as an array in
        // the same order.
        List<ItemCell> itemCells = CommonTools.GetItemCell(curInstance.rewardItems);
        this.rewardContainer.SetContents(itemCells.ToArray());

        
        SetBtnState();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
    }
    /// <summary>
    /// 设置按钮状态
    /// </summary>
    void SetBtnState()
    {
        // canInner alone decides the button state, and the sprite is grayed whenever the button is
        // disabled.
        if (curInstance.canInner)
        {
            this.enterBtn.enabled = true;
            ColorUtils.GraySprite(this.enterBtnSprite, false);
        }
        else
        {
            this.enterBtn.enabled = false;
            ColorUtils.GraySprite(this.enterBtnSprite, true);
        }
    }

    public void OnEntryInstanceBtnClick()
    {
        UIFuncAudioManager.GetInstance().Play(202);
        ProtoInstance.C0623_InstanceEnterReqMessage pNotify = new ProtoInstance.C0623_InstanceEnterReqMessage();
        pNotify.instanceId = this.curInstance.instanceId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(623);
        msg.SetData(pNotify);
        GameServerHelper.GetInstance().SendMessage(msg);

        // The panel closes right after the request is sent, without waiting for a reply.
        this.SelfClose();
    }

    public void OnMaskClick()
    {
        this.SelfClose();
    }

    /// <summary>
    /// UI 控件
    /// </summary>
    UILabel name;//副本名字
    UILabel desc;//副本描述
    UILabel levelLimit;//等级限制
    UILabel playerLimit;//队伍人数限制


    UILabel weekNum;//总通关
    ContainerWidget rewardContainer;
    UIButton enterBtn;
    UISprite enterBtnSprite;
    /// <summary>
    /// Set in OnStart and read by SetBtnState and the enter click. It is null until OnStart
    /// receives a message with an instanceItem.
    /// </summary>
    ProtoInstance.InstanceItem curInstance;
}
