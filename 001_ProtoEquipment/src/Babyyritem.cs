/*
 * Item row for one infant dimension. It shows a progress bar, value text and the consume item, and
 * sends message 1907 for this row when the goods background is clicked. SetContentImpl fills the
 * row from a ChildInfantDimensionItem. While the row is added, it listens to
 * BabyManager.InfantAddDimen, and BabyNewExend refreshes the row and shows a gain alert when the
 * raised type equals id.
 */
using UnityEngine;
using ProtoChild;
using ProtoGoods;
using Albenor.Commons.Network;
public class Babyyritem : ASUIItemBase
{
    UILabel count;
    UILabel shux;
    GameObject mGoods;
    CommonConsumeHelper mGood;
    public UIProgressBar UpgradeProgress;
    public UILabel vlane;
    GameObject ame;
    ChildInfantDimensionItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Describe":
                count = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Goods":
                mGoods = widget.widgetGo;
                break;
            case "UpgradeCur":
                shux = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeProgress":
                UpgradeProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "UpgradeProgressValue":
                vlane = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeGoodsBg":
                ame = widget.widgetGo;
                break;
        }

    }

    public override void SetContentImpl(object content)
    {
        item = content as ChildInfantDimensionItem;
        // A new CommonConsumeHelper is added to the Goods object on every call.
        mGood = mGoods.AddComponent<CommonConsumeHelper>();
        mGood.Init(false, true);
        ItemCell cell = CommonTools.GetItemCellForLite(item.goodsItem);
        mGood.SetItemCell(cell);
        // Progress is curValue over maxValue as a float, e.g. 40 of 100 gives 0.4.
        UpgradeProgress.value = (float)item.curValue / item.maxValue;
        vlane.text = string.Format("{0}/{1}", item.curValue, item.maxValue);
        // The text is "+", then goodsAddValue, then the attribute name, e.g. +5 followed by the
        // string for index 0.
        count.text = "+"+item.goodsAddValue + SetShuxing(id);
        shux.text = SetShuxing(id);
        UIEventListener.Get(ame).onClick = this.OnBaByFoodClick;
    }
    private void OnBaByFoodClick(GameObject go)
    {
        C1907_ChildInfantAddDimensionReqMessage mReq = new C1907_ChildInfantAddDimensionReqMessage();
        Notification mes = GameServerHelper.GetInstance().GetMessage(1907);

        mReq.id = BabyManager.GetInst().Id;
        mReq.type = id;
        mes.SetData(mReq);
        GameServerHelper.GetInstance().SendMessage(mes);
    }
    //设置属性
    private string SetShuxing(int i)
    {
        if (i == 0)
        {
            return ManualLangCommon.GetString(95094);
        }
        else if (i == 1)
        {
            return ManualLangCommon.GetString(95095);
        }
        else if (i == 2)
        {
            return ManualLangCommon.GetString(95096);
        }

        return string.Empty;
    }
    private void BabyNewExend(int type)
    {
        // Acts only when type is a valid index into dimensionItems and equals id, so rows with
        // another id ignore the event.
        if (type >= 0 && type < BabyManager.GetInst().Infant.dimensionItems.Count && type == id)
        {
            item = BabyManager.GetInst().Infant.dimensionItems[type];
            UpgradeProgress.value = (float)item.curValue / item.maxValue;
            vlane.text = string.Format("{0}/{1}", item.curValue, item.maxValue);
            AlertHelper.Text( "+"+BabyManager.GetInst().Infant.dimensionItems[type].goodsAddValue+SetShuxing(type),3);
        }

    }
    public override void OnAdd()
    {
        // The subscription lasts from OnAdd to OnRemove.
        BabyManager.GetInst().InfantAddDimen += this.BabyNewExend;
    }

    public override void OnRemove()
    {
        BabyManager.GetInst().InfantAddDimen -= this.BabyNewExend;
    }
}
