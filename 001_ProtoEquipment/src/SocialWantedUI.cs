/*
 * Shows the paged list of wanted enemies. Each C1223_EnemyWantedPanelRespMessage passed to OnStart
 * either replaces the list (page 0) or adds to it. The whole list is then rebound to the container
 * of SocialWantedItem cards. Dragging to the end of the scroll view requests the page after the
 * stored response's currentPage, but only while that response has next set. OnOpenComplete closes
 * the other friend sub-windows and shows the assist count from the stored response.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoEnemy;
// 通缉令界面
public class SocialWantedUI : ASteinUIBase
{
    private UIScrollView m_ScrollView;
    private ContainerWidget m_Container;
    private UILabel m_LeftTime;
    private GameObject m_ProgressBar;
    private GameObject m_NoWanted;
    /// <summary>
    /// Holds the enemies from every page received so far, so later pages add to the view instead of
    /// replacing it.
    /// </summary>
    private List<EnemyWantedItem> m_pEnemys = new List<EnemyWantedItem>();
    private C1223_EnemyWantedPanelRespMessage m_pWantedPanelMsg;

    public override void OnStart(object param = null)
    {
        m_pWantedPanelMsg = param as C1223_EnemyWantedPanelRespMessage;

        // Page 0 starts a fresh list; any other page keeps what was already loaded.
        if (m_pWantedPanelMsg.currentPage == 0)
        {
            m_pEnemys.Clear();
        }

        for (int i = 0; i < m_pWantedPanelMsg.enemies.Count; i++)
        {
            m_pEnemys.Add(m_pWantedPanelMsg.enemies[i]);
        }

        // The full list is rebound each time, not only the new page, and then laid out again.
        m_Container.SetContents(m_pEnemys.ToArray());
        m_Container.container.Reposition();
        // The scroll position goes back to the start only for page 0, so loading a later page
        // keeps the player's place.
        if (m_pWantedPanelMsg.currentPage == 0)
        {
            m_ScrollView.SetDragAmount(0, 0, false);
        }
        // The empty-state object shows only when no enemy has been received on any page.
        m_NoWanted.SetActive(m_pEnemys.Count <= 0);
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 26, 0 };
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SOCIAL_ENEMY_UI);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIL_MAIN);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_PDSDK_INVITE_UI);
        // The label shows the current and maximum assist counts; for example, 2 and 5 give "2/5".
        m_LeftTime.text = m_pWantedPanelMsg.currentAssistTimes + "/" + m_pWantedPanelMsg.maxAssistTimes;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Container":
                m_Container = widget as ContainerWidget;
                var itemWantedUI = SteinGeneralUtils.EnsureComponent<SocialWantedItem>(Module.LoadGameObject("SocialWantedItem"));
                m_Container.SetPrefab(itemWantedUI);
                break;
            case "WantedTime":
                m_LeftTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Scroll View":
                m_ScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                // Page loading starts only when a drag finishes, not while it is still moving.
                m_ScrollView.onDragFinished = OnScrollviewFinished;
                break;
            case "ProgressBar":
                m_ProgressBar = widget.widgetGo;
                break;
            case "NoWanted":
                m_NoWanted = widget.widgetGo;
                break;
        }
    }

    private void OnScrollviewFinished()
    {
        // The panel returns the offset needed to pull the content bounds back inside it, and a
        // positive x is treated as having reached the end that loads more.
        Vector3 _mSm = m_ScrollView.panel.CalculateConstrainOffset(m_ScrollView.bounds.min, m_ScrollView.bounds.max);
        if (_mSm.x > 0)
        {
            SendNextPageReq();
        }
    }

    private void SendNextPageReq()
    {
        // When next is false the last page is already loaded, so no request is sent.
        if (m_pWantedPanelMsg.next)
        {
            var msg = new ProtoEnemy.C1223_EnemyWantedPanelReqMessage();
            Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1223);
            // The next page is counted from the stored response; for example, currentPage 2
            // requests pageIndex 3.
            msg.pageIndex = m_pWantedPanelMsg.currentPage + 1;
            note.SetData<ProtoEnemy.C1223_EnemyWantedPanelReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(note);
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

    public override void OnStop(object param = null)
    {
    }

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }
}
