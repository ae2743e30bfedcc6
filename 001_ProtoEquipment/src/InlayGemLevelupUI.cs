/*
 * A confirmation window for upgrading an inlaid gem, opened with a C0566 notify message as its
 * start parameter. OnStart sets the title from the target gem's name and the needed lower-level
 * count. It fills a bag list with the gems the player has and a buy list with the gems to be
 * bought, hiding either panel when its list is empty, and it lists the token costs. OK sends a
 * confirmed C0567 upgrade request built from the hole and container fields of that same message;
 * Cancel only closes the window.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtoCommon;
using ProtoEquipment;

public class InlayGemLevelupUI : ASteinUIBase
{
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

    private UILabel mTitleLabel;
    private GameObject mBagPanel;
    private ContainerWidget mContain;
    private GameObject mBuyPanel;
    private ContainerWidget mContain2;
    private ContainerWidget mMoneyContain;

    /// <summary>
    /// Kept from OnStart because OnClickOK copies its ids into the upgrade request.
    /// </summary>
    private C0566_EquipmentGemUpgradeInfoNotifyMessage mMsg0566;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Bag":
                mBagPanel = widget.widgetGo;
                break;

            case "Contain":
                mContain = widget as ContainerWidget;
                break;

            case "Buy":
                mBuyPanel = widget.widgetGo;
                break;

            case "Contain2":
                mContain2 = widget as ContainerWidget;
                break;

            case "MoneyContain":
                mMoneyContain = widget as ContainerWidget;
                break;
        }
    }

    /// <summary>
    /// Both goods lists share one template loaded from GOODS_ITEM; the money list uses
    /// InlayMoneyTemplate, which reads each entry of consumeTokens as a TokenTypeValueItem.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        {
            ActiviteGoodsTemplate goodsItemTemplate = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));
            mContain.SetPrefab(goodsItemTemplate);
            mContain2.SetPrefab(goodsItemTemplate);
        }

        {
            //镶嵌中的收费模块
            InlayMoneyTemplate template = SteinGeneralUtils.EnsureComponent<InlayMoneyTemplate>(Module.LoadGameObject("MoneyTemplate"));
            mMoneyContain.SetPrefab(template);
        }

    }

    public override void OnOpenBegin()
    {

    }
    public override void OnStart(object param=null)
    {
        // The start parameter must be a C0566 message, since every later step reads from it.
        mMsg0566 = param as C0566_EquipmentGemUpgradeInfoNotifyMessage;

        ItemCell targetCell = CommonTools.GetItemCellForLite(mMsg0566.target);
        mTitleLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(13014), targetCell.data.name, mMsg0566.needLowLevelNum);


        {
            List<ItemCell> cells = CommonTools.GetItemCell(mMsg0566.myHave);
            // A null or empty list hides its panel and clears any cells left from a previous
            // opening.
            if (cells == null || cells.Count <= 0)
            {
                mBagPanel.SetActive(false);
                mContain.container.Clear();
            }
            else
            {
                mBagPanel.SetActive(true);
                mContain.SetContents(cells.ToArray());
                mContain.container.Reposition();
            }
        }
        {
            List<ItemCell> cells = CommonTools.GetItemCell(mMsg0566.toBuy);
            if (cells == null || cells.Count <= 0)
            {
                mBuyPanel.SetActive(false);
                mContain2.container.Clear();
            }
            else
            {
                mBuyPanel.SetActive(true);
                mContain2.SetContents(cells.ToArray());
                mContain2.container.Reposition();
            }
        }

        // Runs after both panels are shown or hidden, since each position depends on the other
        // panel: with both visible the bag sits at x -150 and the buy panel at 150; with only one
        // visible it is centered at 0. Y and z are kept.
        mBagPanel.transform.localPosition = new Vector3(mBuyPanel.activeSelf ? -150 : 0, mBagPanel.transform.localPosition.y, mBagPanel.transform.localPosition.z);
        mBuyPanel.transform.localPosition = new Vector3(mBagPanel.activeSelf ? 150 : 0, mBuyPanel.transform.localPosition.y, mBuyPanel.transform.localPosition.z);

        {
            if (mMsg0566.consumeTokens == null || mMsg0566.consumeTokens.Count <= 0)
            {
                mMoneyContain.container.Clear();
            }
            else
            {
                mMoneyContain.SetContents(mMsg0566.consumeTokens.ToArray());
                mMoneyContain.container.Reposition();
            }
        }
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

    }

    public override void OnStop(object param = null)
    {
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public void OnClickOK()
    {
        C0567_EquipmentGemUpgradeReqMessage msg = new C0567_EquipmentGemUpgradeReqMessage();
        msg.goodsInstanceId = mMsg0566.goodsInstanceId;
        msg.containerType = mMsg0566.containerType;
        msg.holeIndex = mMsg0566.holeIndex;
        msg.positionType = mMsg0566.positionType;
        // The request is marked confirmed and sent as message 567 through the game server helper;
        // the window itself is not closed here.
        msg.confirmed = true;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(567);

        notification.SetData(msg);

        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickCancel()
    {
        SelfClose();
    }
}
