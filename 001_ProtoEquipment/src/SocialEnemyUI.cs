/*
 * Drives the full-screen enemy panel: it lists enemies from the panel response in a wrap container
 * and lets the player pick an enemy, a wanted type and a reward amount, then issues a wanted
 * request. OnStart stores the response and fills the reward option buttons; OnOpenComplete, which
 * reads that stored response, closes the friend-module windows, fills the list and labels, builds
 * the consume table keyed by wanted type, and subscribes to item changes, which OnCloseComplete
 * undoes. Rows select an enemy through item event 0, and ChangeWantedTime and ChangeList apply
 * later server responses to the stored message and redraw the list.
 */
using System.Collections.Generic;
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoEnemy;

public class SocialEnemyUI : ASteinUIBase
{
    EnemyBaseItem m_pSelectEnemy;
    ProtoEnemy.C1220_EnemyPanelRespMessage m_pEnemyPanelMsg;
    //悬赏说明
    UILabel m_WantedTime;//悬赏次数
    UILabel m_WantedName;
    UILabel m_CostValue;
    UILabel m_EnableTime;
    UILabel m_SelectWantedTypeLabel;//选择悬赏类型文字
    UILabel m_SelectWantedMoneyLabel;//选择悬赏金额文字
    UISprite m_CostGoodsFrame;      // 消耗道具的icon框
    UIIcon m_CostGoodsIcon;         // 消耗道具的icon
    UILabel m_CostGoodsNum;         // 消耗道具的数目
    UILabel m_GainValue; // 奖励
    GameObject m_WantedTypeObj;
    GameObject m_WantedTypeSLevel;
    GameObject m_WantedTypeNormal;
    GameObject m_WantedMoneyObj;
    /// <summary>
    /// Holds the six reward option buttons found under WantedMoneyObj, in child order 0 to 5.
    /// </summary>
    List<GameObject> m_WantedMoneyObjList = new List<GameObject>();
    /// <summary>
    /// Consume entries keyed by wanted type; RefreshCost reads it with 0 for the Normal option and
    /// 1 for the SLevel option.
    /// </summary>
    Dictionary<int, EnemyIssueConsumeItem> m_CounsumDic = new Dictionary<int, EnemyIssueConsumeItem>(new IntEqualityComparer());

    GameObject m_ScrollView;
    WrapContainerWidget m_Container;

    GameObject m_ProgressBar;
    GameObject m_NoEnemy;         // 没有仇人信息
    private ItemCell m_GoodsItemCell;

    public override void OnStart(object param = null)
    {
        m_pEnemyPanelMsg = param as C1220_EnemyPanelRespMessage;
        m_pSelectEnemy = null;
        // Shows one button per reward option, up to six; e.g. four options fill and show buttons 0
        // to 3 and hide 4 and 5, and options past the sixth get no button.
        for(int i = 0; i< m_WantedMoneyObjList.Count; i ++)
        {
            if (i < m_pEnemyPanelMsg.rewardOptions.Count)
            {
                m_WantedMoneyObjList[i].SetActive(true);
                m_WantedMoneyObjList[i].GetComponentInChildren<UILabel>().text = m_pEnemyPanelMsg.rewardOptions[i].ToString();
            }
            else
            {
                m_WantedMoneyObjList[i].SetActive(false);
            }
        }
    }

    public override int[] BackBgUI { get { return new int[] { 26, 0 }; } }

    public override void OnOpenBegin()
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        m_Container.container.Clear();
        // Pairs with the subscription at the end of OnOpenComplete, so a closed panel no longer
        // redraws the cost count.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIL_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI, null);

        // Clearing first keeps no rows from an earlier opening; the no-enemy hint shows only for
        // an empty list.
        m_Container.container.Clear();
        m_Container.SetContents(m_pEnemyPanelMsg.enemies.ToArray());
        m_NoEnemy.SetActive(m_pEnemyPanelMsg.enemies.Count == 0);
        m_Container.container.Reposition();
        m_EnableTime.text = string.Format(ManualLangCommon.GetString(26712), m_pEnemyPanelMsg.wantedHour.ToString());
        m_CostValue.text = string.Format(ManualLangCommon.GetString(26711), m_pEnemyPanelMsg.tax.ToString());
        // Shows used over maximum issue times; e.g. 2 of 5 gives "2/5".
        m_WantedTime.text = m_pEnemyPanelMsg.currentIssueTimes + "/" + m_pEnemyPanelMsg.maxIssueTimes;

        m_CounsumDic.Clear();
        // Dictionary.Add throws if two consumes share a wantedType; the table is cleared first so
        // reopening the panel does not add the same keys twice.
        for (int i = 0; i < m_pEnemyPanelMsg.consumes.Count; i++)
        {
            m_CounsumDic.Add(m_pEnemyPanelMsg.consumes[i].wantedType, m_pEnemyPanelMsg.consumes[i]);
        }
        // The type label starts on the Normal option's text, which matches index 0 passed to
        // RefreshCost below.
        m_SelectWantedTypeLabel.text = m_WantedTypeNormal.GetComponentInChildren<UILabel>().text;
        int index = 0;
        RefreshCost(index);
        m_WantedName.text = string.Empty;

        // 注册刷新材料变化的监听
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
    }

    /// <summary>
    /// Looks up the consume entry for the wanted type, so the response must contain that type or
    /// the indexer throws. It shows the item's icon and quality frame, the owned over required
    /// count and the reward number, and keeps the item cell for RefreshConsume and the tips button.
    /// </summary>
    public void RefreshCost(int index)
    {
        m_GoodsItemCell = CommonTools.GetItemCell(m_CounsumDic[index].consumeGoods);
        m_CostGoodsIcon.IconID = m_GoodsItemCell.data.imageId;
        CommonTools.SetQuality(m_CostGoodsFrame, m_GoodsItemCell.data.qualityType);
        var goodCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(m_GoodsItemCell.data.goodsId);
        // The NGUI colour prefix turns the text red when short; e.g. owning 3 of 5 shows
        // "[FF0000]3/5", owning 5 of 5 shows "5/5".
        if (goodCount >= m_GoodsItemCell.count)
        {
            m_CostGoodsNum.text = goodCount + "/" + m_GoodsItemCell.count;
        }
        else
        {
            m_CostGoodsNum.text = "[FF0000]" + goodCount + "/" + m_GoodsItemCell.count;
        }
        m_GainValue.text = m_CounsumDic[index].reward.num.ToString();
    }

    public void RefreshConsume()
    {
        // Returns until RefreshCost has chosen an item; after that only the owned count is
        // redrawn, since the icon and reward do not depend on inventory.
        if (m_GoodsItemCell == null) return;

        var goodCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(m_GoodsItemCell.data.goodsId);
        if (goodCount >= m_GoodsItemCell.count)
        {
            m_CostGoodsNum.text = goodCount + "/" + m_GoodsItemCell.count;
        }
        else
        {
            m_CostGoodsNum.text = "[FF0000]" + goodCount + "/" + m_GoodsItemCell.count;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "FriendContainer":
                m_Container = widget as WrapContainerWidget;
                // container_OnItemEvent receives the rows' item events, such as the event 0 raised
                // by SocialEnemyItem's buttons.
                m_Container.container.OnItemEvent += container_OnItemEvent;
                SocialEnemyItem pSocialEnemyItem = SteinGeneralUtils.EnsureComponent<SocialEnemyItem>(base.Module.LoadGameObject("SocialEnemyItem"));
                m_Container.SetPrefab(pSocialEnemyItem);
                break;
            case "WantedTime":
                m_WantedTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                m_WantedName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CostValue":
                m_CostValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EnableTime":
                m_EnableTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SendWanted":
                UIEventListener.Get(widget.widgetGo).onClick = OnSendWantedClick;
                break;
            case "SelectWantedType":
                UIEventListener.Get(widget.widgetGo).onClick = OnSelectWantedTypeClick;
                m_SelectWantedTypeLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "SelectWantedMoney":
                UIEventListener.Get(widget.widgetGo).onClick = OnSelectWantedMoneyClick;
                m_SelectWantedMoneyLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "CostGoods":
                UIEventListener.Get(widget.widgetGo).onClick = OnCostGoodsClick;
                m_CostGoodsFrame = widget.widgetGo.GetComponent<UISprite>();
                m_CostGoodsIcon = widget.widgetGo.GetComponentInChildren<UIIcon>();
                m_CostGoodsNum = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "CostGoodsNum":
                m_GainValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WantedTypeObj":
                m_WantedTypeObj = widget.widgetGo;
                break;
            case "SLevel":
                m_WantedTypeSLevel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnWantedTypeSelectClick;
                break;
            case "Normal":
                m_WantedTypeNormal = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnWantedTypeSelectClick;
                break;
            case "WantedMoneyObj":
                m_WantedMoneyObj = widget.widgetGo;
                m_WantedMoneyObjList.Clear();
                // Expects children named "0" to "5"; if one is missing, Find returns null and the
                // gameObject lookup fails.
                for (int i = 0; i < 6; i++)
                {
                    var itemObj = widget.widgetGo.transform.Find(i.ToString()).gameObject;
                    UIEventListener.Get(itemObj).onClick = OnWantedMoneySelectClick;
                    m_WantedMoneyObjList.Add(itemObj);
                }
                break;
            case "Scroll View":
                m_ScrollView = widget.widgetGo;
                break;
            case "ProgressBar":
                m_ProgressBar = widget.widgetGo;
                break;
            case "NoEnemy":
                m_NoEnemy = widget.widgetGo;
                break;
            case "WantedTypeBg1":
                UIEventListener.Get(widget.widgetGo).onClick = OnWantedTypeBgClick;
                break;
            case "wantedMoneyBg1":
                UIEventListener.Get(widget.widgetGo).onClick = OnWantedMoneyBgClick;
                break;
        }
    }

    private void OnSendWantedClick(GameObject pObj)
    {
        //悬赏
        if (m_pSelectEnemy != null)
        {
            C1222_EnemyIssueWantedReqMessage pWantedMsg = new C1222_EnemyIssueWantedReqMessage();
            Notification note = GameServerHelper.GetInstance().GetMessage(1222);
            pWantedMsg.enemyId = m_pSelectEnemy.id;
            // The wanted type is not stored on its own: it is 1 when the selected label equals the
            // SLevel option's text, otherwise 0.
            pWantedMsg.wantedType = m_SelectWantedTypeLabel.text == m_WantedTypeSLevel.GetComponentInChildren<UILabel>().text ? 1 : 0;
            // The amount is parsed from the label, which holds a number once an option filled from
            // rewardOptions has been picked.
            pWantedMsg.reward = int.Parse(m_SelectWantedMoneyLabel.text);
            note.SetData(pWantedMsg);
            GameServerHelper.GetInstance().SendMessage(note);
        }
        else
        {
            // Without a selected enemy, no request is sent and an alert is shown instead.
            AlertHelper.Text(ManualLangCommon.GetString(839), 3);
        }
    }

    private void OnSelectWantedTypeClick(GameObject pObj)
    {
        // Opening the type dropdown turns on the toggle that matches the current label text, so
        // the open list shows the last choice.
        if (m_WantedTypeObj.activeSelf == false)
        {
            m_WantedTypeObj.SetActive(true);
            if (m_SelectWantedTypeLabel.text == m_WantedTypeSLevel.GetComponentInChildren<UILabel>().text)
            {
                m_WantedTypeSLevel.GetComponent<UIToggle>().value = true;
            }
            else
            {
                m_WantedTypeNormal.GetComponent<UIToggle>().value = true;
            }
        }
    }

    private void OnSelectWantedMoneyClick(GameObject pObj)
    {
        if (m_WantedMoneyObj.activeSelf == false)
        {
            m_WantedMoneyObj.SetActive(true);
            for (int i = 0; i < m_WantedMoneyObjList.Count; i++)
            {
                // Marks the first option whose text equals the current amount; if none matches, no
                // toggle is changed.
                if (m_SelectWantedMoneyLabel.text == m_WantedMoneyObjList[i].GetComponentInChildren<UILabel>().text)
                {
                    m_WantedMoneyObjList[i].GetComponent<UIToggle>().value = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Opens tips for the item cell last set by RefreshCost.
    /// </summary>
    private void OnCostGoodsClick(GameObject pObj)
    {
        TipsUtils.OpenTips(TipsSource.Instance, m_GoodsItemCell);
    }

    private void OnWantedTypeSelectClick(GameObject pObj)
    {
        m_WantedTypeObj.SetActive(false);
        m_SelectWantedTypeLabel.text = pObj.GetComponentInChildren<UILabel>().text;
        // The same label comparison as in OnSendWantedClick picks the consume entry, so the cost
        // shown follows the chosen type.
        int nIndex = m_SelectWantedTypeLabel.text == m_WantedTypeSLevel.GetComponentInChildren<UILabel>().text ? 1 : 0;
        RefreshCost(nIndex);
    }

    private void OnWantedMoneySelectClick(GameObject pObj)
    {
        m_WantedMoneyObj.SetActive(false);
        m_SelectWantedMoneyLabel.text = pObj.GetComponentInChildren<UILabel>().text;
    }

    private void OnWantedTypeBgClick(GameObject pObj)
    {
        m_WantedTypeObj.SetActive(false);
    }

    private void OnWantedMoneyBgClick(GameObject pObj)
    {
        m_WantedMoneyObj.SetActive(false);
    }

    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        // Only event 0, raised by a row's arrow or wanted button, selects an enemy and shows its
        // name.
        if (eventOp == 0)
        {
            m_pSelectEnemy = (item as SocialEnemyItem).m_pEnemyItem;
            RefreshWanted();
        }
    }

    public void RefreshWanted()
    {
        m_WantedName.text = m_pSelectEnemy.name;
    }

    /// <summary>
    /// Applies a wanted response: it updates the stored issue count, clears the selection and its
    /// name, and rebinds the rows from the stored enemy list.
    /// </summary>
    public void ChangeWantedTime(C1222_EnemyIssueWantedRespMessage pMsg)
    {
        m_pEnemyPanelMsg.currentIssueTimes = pMsg.currentIssueTimes;
        m_WantedTime.text = m_pEnemyPanelMsg.currentIssueTimes + "/" + m_pEnemyPanelMsg.maxIssueTimes;
        m_pSelectEnemy = null;
        m_WantedName.text = string.Empty;
        m_Container.SetContents(m_pEnemyPanelMsg.enemies.ToArray());
    }

    /// <summary>
    /// Removes only the first enemy with the matching id from the stored response, then rebinds and
    /// repositions the list.
    /// </summary>
    public void ChangeList(C1224_EnemyRemoveRespMessage pMsg)
    {
        for (int i = 0; i < m_pEnemyPanelMsg.enemies.Count; i++)
        {
            if (m_pEnemyPanelMsg.enemies[i].id == pMsg.enemyId)
            {
                m_pEnemyPanelMsg.enemies.RemoveAt(i);
                break;
            }
        }
        m_Container.SetContents(m_pEnemyPanelMsg.enemies.ToArray());
        m_Container.container.Reposition();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    #region override

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    #endregion
}
