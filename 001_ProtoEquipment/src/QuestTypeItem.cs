/*
 * Shows one quest category as an expandable header. SetContentImpl fills the title, the progress
 * count and the red dot from a QuestBasicItem, and stores questType, which every later call reads.
 * A click (CurTypeOnClick) either collapses the header through ResetType or opens the child
 * container, notifies the owner module and calls FillContainer. FillContainer then does one of
 * three things: it lists the player's quests of that type as QuestSingleItem rows, asks the module
 * to show the first quest, or requests data from the server. IsOpened is the shared open/closed
 * flag: ResetType clears it, and ResetSingleItem acts only while it is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LormeZa;
using Albenor.Commons.Network;
using ProtoQuest;
using ProtoCommon;

public class QuestTypeItem : ASUIItemBase
{
    /// <summary>
    /// Child list of quests; OnInit sets its row prefab, and every fill and reset clears it.
    /// </summary>
    private ContainerWidget questTypeCon;
    private UILabel typeNameLbl;

    public int questType;
    /// <summary>
    /// True while the child container is expanded; CurTypeOnClick reads it to toggle, and
    /// ResetSingleItem and SendGetDailyQuestInfo check it.
    /// </summary>
    public bool IsOpened;
    private GameObject selectObj;
    private GameObject pointObj;


    #region Life

    /// <summary>
    /// Caches child widgets by GameObject name; unlisted names are ignored, so a widget missing
    /// from the prefab leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "selectObj":
                selectObj = widget.widgetGo;
                break;
            case "Point":
                pointObj = widget.widgetGo;
                break;
            case "typeName":
                typeNameLbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "questListCon":
                questTypeCon = widget as ContainerWidget;
                break;
        }
    }

    public override void OnRemove()
    {
        base.OnRemove();
        // Drops the red-dot handler that SetContentImpl adds for DropQuest headers; removing a
        // handler that was never added does nothing.
        RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        QuestBasicItem questItem = content as QuestBasicItem;
        pointObj.SetActive(false);
        // Only counted categories show progress, as remaining over total: name "Daily", curTime 2
        // and maxTime 10 give "Daily(8/10)". With maxTime 1 or less only the name is shown and the
        // dot stays hidden.
        if (questItem.maxTime > 1)
        {
            typeNameLbl.text = string.Format("{0}({1}/{2})", questItem.name, questItem.maxTime - questItem.curTime, questItem.maxTime);

            if (questItem.type == (int)QuestType.BranchQuest)
            {
                // Branch quests show the dot only when the player belongs to a guild and uses
                // remain.
                if (!String.IsNullOrEmpty(RoleCharacter.GetInstance().RolePlayer.getRoleGuild))
                {
                    pointObj.SetActive(questItem.curTime < questItem.maxTime);
                }
                else
                    pointObj.SetActive(false);
            }
            else if (questItem.type == (int)QuestType.DropQuest)
            {
                pointObj.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(FunctionDataManager.TASK_RUNSHOP));
                // Unsubscribing before subscribing keeps a single handler when the same row is
                // given content again.
                RedPointSystem.GetInstance().onNormalPointChangeInvoke -= OnRedPointChangeInVoke;
                RedPointSystem.GetInstance().onNormalPointChangeInvoke += OnRedPointChangeInVoke;
            }
            else
            {
                pointObj.SetActive(questItem.curTime < questItem.maxTime);
            }
        }
        else
        {
            typeNameLbl.text = questItem.name;
        }

        // Every bind starts collapsed, although IsOpened is not changed here.
        questTypeCon.widgetGo.SetActive(false);

        UIEventListener.Get(this.gameObject).onClick = CurTypeOnClick;

        // Set last; the click, fill and reset methods all work on this value.
        questType = questItem.type;
    }

    public void OnRedPointChangeInVoke(int id, int uiID, bool bAdd)
    {
        // Only the TASK_RUNSHOP point drives this row; pointObj may be null if that widget was
        // never assembled.
        if (id == FunctionDataManager.TASK_RUNSHOP && pointObj != null)
        {
            pointObj.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(FunctionDataManager.TASK_RUNSHOP));
        }
    }

    #endregion

    #region Logic

    public void GuideTpyeOnClick()
    {
        // Runs the same toggle as a real click; the GameObject argument is not used.
        CurTypeOnClick(null);
    }

    public void CurTypeOnClick(GameObject go)
    {
        if (IsOpened)
        {
            // A second click collapses the header; the forced reset also sends Opt_ShowDefault.
            ResetType(questType, true);
            return;
        }
        // Reward and Boss headers refuse to open when the player has no quest of that type,
        // showing an alert instead.
        if (questType == (int)QuestType.Reward || questType == (int)QuestType.Boss)
        {
            List<RoleQuestItem> list = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestByType(questType);
            if (list.Count <= 0)
            {
                AlertHelper.Text(ManualLangCommon.GetString(58020), 3);
                return;
            }
        }
        questTypeCon.widgetGo.SetActive(true);
        IsOpened = true;
        selectObj.SetActive(true);
        // Notifies the module with this header's type before the child list is filled.
        OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_QuestTypeItemClick, questType);
        FillContainer();
    }

    public void FillContainer(bool resp = false)
    {
        // Clearing first keeps repeated fills from stacking rows.
        questTypeCon.container.Clear();
        List<RoleQuestItem> questList = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestByType(questType);
        if (questList == null)
            return;
        switch (questType)
        {
            case (int)QuestType.MainQuest:
            case (int)QuestType.Reward:
            case (int)QuestType.Customs:
                // These types list their quests as rows; an empty list asks the module to close
                // the tree instead.
                if (questList == null || questList.Count <= 0)
                {
                    this.OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_QuestTypeCloseTree, null);
                    return;
                }
                questTypeCon.SetContents(questList.ToArray());
                questTypeCon.container.Reposition();

                // Auto-selects the first row, so a quest's details appear without another click.
                if (questTypeCon.container.Count > 0)
                    (questTypeCon.container.GetItem(0) as QuestSingleItem).QuestItemClick(null);
                break;

            // Daily quests get no rows: the first quest's id goes to the module directly, or
            // Opt_QuestUnAcceptTeam when there is none.
            case (int)QuestType.Everydate:
                if (questList.Count > 0)
                {
                    OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_QuestSingleItemClick, questList[0].questId);
                }
                else
                {
                    OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_QuestUnAcceptTeam, null);
                }
                break;

            default:
                // For other types an empty list triggers a server request, unless resp is true,
                // which stops a repeat request while the list is still empty.
                if (questList.Count <= 0 && !resp)
                {
                    SendGetDailyQuestInfo(questType);
                }
                else if (questList.Count > 0)
                {
                    OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_QuestSingleItemClick, questList[0].questId);
                }
                break;
        }


    }

    public void ResetType(int openType, bool isForceReset = false)
    {
        // A non-forced reset leaves alone the header whose type equals openType, so passing the
        // opened type to every header collapses all the others.
        if (openType == questType && isForceReset == false)
        {
            return;
        }

        IsOpened = false;
        questTypeCon.container.Clear();
        questTypeCon.widgetGo.SetActive(false);
        selectObj.SetActive(false);
        // Only a forced reset, as from the collapse click, returns the module to its default view.
        if (isForceReset) OwnerModule.ProcessCustomCommand(XBModuleDefine.DefineSumQuest.Opt_ShowDefault, null);

    }

    public void ResetSingleItem(int questID)
    {
        // A closed header has no rows to update.
        if (!IsOpened)
            return;

        for (int i = 0; i < questTypeCon.container.Count; ++i)
        {
            QuestSingleItem item = questTypeCon.container.GetItem(i) as QuestSingleItem;
            item.RestSelectState(questID);
        }
    }
    #endregion

    #region override

    protected override void OnInit()
    {
        base.OnInit();

        // Loads the QuestSingleItem prefab, makes sure it carries the component and uses it as the
        // row template; questTypeCon must already be assigned by widget assembly.
        QuestSingleItem questItem = SteinGeneralUtils.EnsureComponent<QuestSingleItem>(OwnerModule.LoadGameObject("QuestSingleItem"));
        questTypeCon.SetPrefab(questItem);
        questItem.SetModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID);
    }
    #endregion

    /// <summary>
    /// 请求每日任务
    /// </summary>
    private void SendGetDailyQuestInfo(int questType)
    {
        // Skips the request when this header is open and already has rows; otherwise sends request
        // 451 carrying the type.
        if (questTypeCon.container.Count > 0 && IsOpened == true) return;

        C0451_QuestRepeatPanelReqMessage req = new C0451_QuestRepeatPanelReqMessage();
        req.questType = questType;
        Notification notification = GameServerHelper.GetInstance().GetMessage(451);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

}
