/*
 * Pops up a row of reward items and closes itself after about three seconds. OnStart fills the
 * container with the ItemCell list it is given. Update counts lifeTime down each frame while
 * startCount is set, and SelfClose clears startCount so the countdown stops.
 */
using LormeZa;
using System.Collections.Generic;
using UnityEngine;

public class QuestGetItemUI : ASteinUIBase
{
    private ContainerWidget rewardContainer;
    private bool startCount;
    private float lifeTime;

    public override void OnStart(object param = null)
    {
        // A missing or empty list closes the view at once without starting the countdown.
        if (param == null)
        {
            SelfClose();
            return;
        }
        var list = param as List<ItemCell>;

        if (list.Count <= 0)
        {
            SelfClose();

            return;
        }
        rewardContainer.SetContents(list.ToArray(), -1);
        rewardContainer.container.Reposition();
        startCount = true;
        lifeTime = 3f;
    }

    private void Update()
    {
        if (startCount == false)
        {
            return;
        }

        // lifeTime drops by each frame's delta time. Once it reaches zero SelfClose runs, and its
        // reset of startCount keeps Update from closing the view again.
        if (lifeTime > 0)
        {
            lifeTime -= Time.deltaTime;
        }
        else
        {
            SelfClose();
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        SteinUIWidgetType type = widget.data.type;
        switch (type)
        {
            case SteinUIWidgetType.CONTAINER_WIDGET:
                this.rewardContainer = widget as ContainerWidget;
                break;
            default:
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        // Each reward slot is built from the quest_goods_item prefab with a QuestGoodsItem
        // component ensured on it; rewardContainer must already be assigned by
        // OnPostWidgetAssemble.
        QuestGoodsItem questItem = SteinGeneralUtils.EnsureComponent<QuestGoodsItem>(base.Module.LoadGameObject("quest_goods_item"));
        this.rewardContainer.SetPrefab(questItem);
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

    public override void OnOpenBegin()
    {

    }

    protected override void SelfClose(object param = null)
    {
        startCount = false;
        base.SelfClose(param);
    }

    public override void OnStop(object param)
    {
    }
}
