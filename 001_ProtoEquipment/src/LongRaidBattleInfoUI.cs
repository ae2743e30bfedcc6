/*
 * Shows the expedition stage screen: the player's lineup slots and the enemy's lineup side by
 * side, a roster of the player's partners, and a heal counter, all filled from the stage-info
 * message passed to OnStart. Partners are placed by editing their pos field in that message's
 * list, where pos 0 means benched and 1 and up is the index of a slot under Mine/List. Clicks,
 * drags and roster taps all share the curPosId and curPartenerId selection fields: the first tap
 * selects a slot or a partner, and the second tap moves or swaps. The Fight button serializes the
 * resulting positions into a request, Revive sends a heal request, and RecoveryHp updates the
 * screen once every partner's HP has been restored.
 */
using UnityEngine;
using ProtoExpedition;
using ProtoPartner;
using System.Collections.Generic;

public class LongRaidBattleInfoUI : ASteinUIBase
{
    private GameObject mMine;
    private GameObject mEnemy;
    private GameObject mFightBtn;
    private GameObject mChangeBtn;
    private GameObject mBg;
    private GameObject mSelectObj;
    private GameObject mInfoObj;
    private GameObject mCurFightBtn;
    private UILabel mRecoveryTip;
    private UILabel mCurLevel;
    private UIPanel mHeadPanel;
    private ContainerWidget mHeadContainer;
    private GameObject mReviveBtn;
    /// <summary>
    /// Stage message received in OnStart; its partner list is the single source of slot positions,
    /// edited in place by every placement handler and read back by the Fight button.
    /// </summary>
    private ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage mMsg;
    private UILabel mPatenerNum;

    /// <summary>
    /// Cap on seated partners, enforced only when a benched partner would go into an empty slot;
    /// swaps and moves between slots skip the check.
    /// </summary>
    private int maxPartenerNum = 6;
    /// <summary>
    /// Circular avatar for the player's photo, created on the first RefreshSelf and reused on later
    /// refreshes so only one is ever added.
    /// </summary>
    private AvatarComponent photo;

    public LongRaidBattleInfoUI()
    {
    }

    public override void OnStart(object param = null)
    {
        // OnStart needs OnPostWidgetAssemble to have bound every widget field first, because it
        // writes to those labels and panels right away.
        mMsg = param as C1875_ExpeditionCurStageInfoRespMessage;
        mCurLevel.text = string.Format("{0}/{1}", mMsg.curStage, mMsg.maxStage);
        // The localized format receives a colour tag as its first argument, so the remaining-heals
        // number shows green while heals are left and red at zero.
        mRecoveryTip.text = string.Format(ManualLangCommon.GetString(1001067), mMsg.haveTreatNum > 0 ? "[00ff00]" : "[ff0000]", mMsg.haveTreatNum, mMsg.maxTreatNum);

        RefreshSelf();
        RefreshEnemy();
        // The roster is cleared and rebuilt, so reopening the screen doesn't stack old items;
        // partners are listed highest battle score first, for example scores 900, 1200, 750 become
        // 1200, 900, 750.
        mHeadContainer.container.Clear();
        mMsg.selfAllPartnerList.Sort((ExpeditionPartnerBattleItem a, ExpeditionPartnerBattleItem b) =>
        {
            return b.battleScore.CompareTo(a.battleScore);
        });
        mHeadContainer.SetContents(mMsg.selfAllPartnerList.ToArray());
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.MoveLeftAnim;
        }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        OnGuideCheck();
    }

    private void OnGuideCheck()
    {
        // Tutorial 10055 runs as a chain: step 5 highlights the enemy panel, step 6 the first
        // roster item, step 7 the first lineup slot, step 8 the Fight button. Each later step is
        // queued only from the callback of the step before it.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 5))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mEnemy, delegate
            {
                if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 6))
                {
                    // The search includes inactive children, so a roster item is found even when
                    // the roster panel is currently hidden.
                    LongRaidBattleSelectItem item = mHeadContainer.widgetGo.transform.GetComponentInChildren<LongRaidBattleSelectItem>(true);
                    if(item != null)
                    {
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.gameObject, delegate
                            {
                                // Simulating the roster tap selects this partner, so that the slot
                                // tap in step 7 places it into slot 1.
                                OnSelectItemClick(0, item);
                    if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 7))
                    {
                        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMine.transform.Find("List").GetChild(0).gameObject, delegate
                        {
                            OnSelfBattleItemClick(mMine.transform.Find("List").GetChild(0).gameObject);
                            if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 8))
                            {
                                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mFightBtn, delegate
                                {
                                }, 10055, 8);
                            }
                        }, 10055, 7);
                    }
                }, 10055, 6);
                    }
                    else
                    {
                        // With no roster item to point at, the chain can't go on, so the whole
                        // tutorial entry is removed.
                        PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(10055);
                    }
                }
            }, 10055, 5);
        }
    }

    public override void OnStop(object param = null)
    {

    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are bound by their GameObject name, so renaming a prefab child silently leaves
        // the matching field unset.
        switch (widget.widgetGo.name)
        {
            case "Mine":
                mMine = widget.widgetGo;
                break;
            case "Enemy":
                mEnemy = widget.widgetGo;
                break;
            case "CurLevel":
                mCurLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Fight":
                mFightBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    // Slot positions are 1-based and map into a 9-entry array; benched or dead
                    // partners are skipped, so their entries stay 0. For example, partner 12 at
                    // pos 1 and partner 30 at pos 4 give "12,0,0,30,0,0,0,0,0".
                    int[] posIds = new int[9];
                    foreach (ExpeditionPartnerBattleItem item in mMsg.selfAllPartnerList)
                        if (item.pos > 0 && item.hp > 0)
                            posIds[item.pos - 1] = item.id;
                    string ids = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", posIds[0], posIds[1], posIds[2], posIds[3], posIds[4], posIds[5], posIds[6], posIds[7], posIds[8]);

                    var req = new C1871_ExpeditionFightReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1871);
                    req.battlePosInfo = ids;
                    msg.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
            case "Change":
                mChangeBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    // Change swaps the info view for the selection view, where the roster and heal
                    // tip live.
                    mInfoObj.SetActive(false);
                    mSelectObj.SetActive(true);
                };
                break;
            case "Bg":
                mBg = widget.widgetGo;
                break;
            case "Select":
                mSelectObj = widget.widgetGo;
                // The heal tip lives inside the selection view, so it is looked up from there and
                // not bound as its own widget.
                mRecoveryTip = mSelectObj.transform.Find("RecoverTip").GetComponent<UILabel>();
                break;
            case "Info":
                mInfoObj = widget.widgetGo;
                break;
            case "CurFight":
                mCurFightBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    // Going back to the info view drops any pending slot selection and turns off
                    // every slot highlight; a pending roster selection in curPartenerId is kept.
                    curPosId = 0;
                    mInfoObj.SetActive(true);
                    mSelectObj.SetActive(false);
                    Transform container = mMine.transform.Find("List");
                    for (int i = 0; i < container.childCount; i++)
                    {
                        Transform trans = container.GetChild(i);
                        trans.GetComponent<UIToggle>().Set(false);
                    }
                };
                break;
            case "Panel":
                mHeadPanel = widget.widgetGo.GetComponent<UIPanel>();
                break;
            case "Grid":
                mHeadContainer = widget as ContainerWidget;
                // Every roster entry is created from this prefab, which also gets a
                // LongRaidBattleSelectItem component if it lacks one.
                LongRaidBattleSelectItem itemPrefab = Module.LoadGameObject("LongRaidBattleSelectItem").EnsureComponent<LongRaidBattleSelectItem>();
                mHeadContainer.SetPrefab(itemPrefab);
                // Removing the handler before adding it keeps OnSelectItemClick subscribed only
                // once if this widget is assembled again.
                mHeadContainer.container.OnItemEvent -= OnSelectItemClick;
                mHeadContainer.container.OnItemEvent += OnSelectItemClick;
                break;
            case "Revive":
                mReviveBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    // The heal request carries no fields; the local HP and heal count change only
                    // in RecoveryHp.
                    C1874_ExpeditionTreatReqMessage treatMsg = new C1874_ExpeditionTreatReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1874);
                    msg.SetData(treatMsg);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = go =>
                {
                    SelfClose();
                };
                break;
            case "PartenerNum":
                mPatenerNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }

    private void RefreshSelf()
    {
        // Name, guild and career head come from the logged-in role; only the guild name comes from
        // the stage message.
        mMine.transform.Find("Name").GetComponent<UILabel>().text = RoleCharacter.GetInstance().RolePlayer.Name + "   Lv." + RoleCharacter.GetInstance().RolePlayer.Level;
        mMine.transform.Find("Union").GetComponent<UILabel>().text = ManualLangCommon.GetString(1001068) + " " + mMsg.guild;

        UIIcon HeadIcon = mMine.transform.Find("Sprite/Head").GetComponent<UIIcon>();
        CommonTools.SetCareerHead(HeadIcon, RoleCharacter.GetInstance().RolePlayer.Career, RoleCharacter.GetInstance().RolePlayer.HeadIcon);

        if (photo == null)
        {
            // The masked circle prefab is parented next to the head icon, so it overlays the same
            // spot.
            GameObject pPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            photo = NGUITools.AddChild(HeadIcon.transform.parent.gameObject, pPrefab).GetComponent<AvatarComponent>();
        }
        // The old texture is cleared before loading, so a previous photo doesn't show while the
        // new one is fetched.
        photo.uiTexture.mainTexture = null;
        photo.DateSet(RoleCharacter.GetInstance().RolePlayer.RoleId, (bool isSuccess) =>
        {
            if (isSuccess)
            {
                // On a successful load the default career icon fades to 0.1 alpha and the photo is
                // drawn one depth above it; on failure the career icon stays as it is.
                HeadIcon.GetComponent<UIWidget>().alpha = 0.1f;
                photo.SetSize(70, 70).SetDepth(HeadIcon.GetComponent<UIWidget>().depth + 1);
            }
        });

        int fight = 0;
        Transform container = mMine.transform.Find("List");
        int count = 0;
        for (int i = 0; i < container.childCount; i++)
        {
            Transform trans = container.GetChild(i);
            // Handlers are assigned, not added, so calling RefreshSelf again (as RecoveryHp does)
            // doesn't stack duplicate click or drop callbacks.
            UIEventListener.Get(trans.gameObject).onClick = OnSelfBattleItemClick;
            UIEventListener.Get(trans.gameObject).onDrop = OnSelfBattleItemDrop;
            UISprite qualitySprite = trans.GetComponent<UISprite>();
            // Only partners with HP left are drawn in a slot. A dead partner keeps its pos but its
            // slot looks empty, and it is left out of the power total and the count.
            ExpeditionPartnerBattleItem pItem = mMsg.selfAllPartnerList.Find(o => o.pos == i + 1 && o.hp > 0);
            UILabel levelLabel = trans.Find("Level").GetComponent<UILabel>();
            UILabel nameLabel = trans.Find("Name").GetComponent<UILabel>();
            UIProgressBar progress = trans.Find("HpBar").GetComponent<UIProgressBar>();
            UIIcon head = trans.Find("Head").GetComponent<UIIcon>();
            // Each slot can be dragged after a 0.2 s hold; dragging is switched on only for
            // occupied slots, since OnSelfBattleItemDrop ignores disabled controllers.
            ItemDragController dragController = trans.gameObject.EnsureComponent<ItemDragController>();
            dragController.mDragItem = trans.gameObject;
            dragController.mDragTime = 0.2f;
            if (pItem != null)
            {
                fight += pItem.battleScore;
                // Partner display data comes from FellowManager's list by id; the level and HP
                // come from the message item.
                PartnerBaseItem partner = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == pItem.id);
                levelLabel.gameObject.SetActive(true);
                progress.gameObject.SetActive(true);
                nameLabel.gameObject.SetActive(true);
                dragController.enabled = true;
                CommonTools.SetQuality(qualitySprite, partner.quality);
                levelLabel.text = pItem.level.ToString();
                // HP is computed as a float ratio, for example hp 30 of maxHp 120 gives a bar
                // value of 0.25.
                progress.value = pItem.hp * 1f / pItem.maxHp;
                head.IconID = partner.iconId;
                nameLabel.text = partner.partnerName;
                count++;
            }
            else
            {
                // Empty slots use this icon id everywhere a slot is cleared in this class.
                head.IconID = 299999;
                levelLabel.gameObject.SetActive(false);
                progress.gameObject.SetActive(false);
                nameLabel.gameObject.SetActive(false);
                dragController.enabled = false;
                CommonTools.SetQuality(qualitySprite, 0);
            }
        }
        mMine.transform.Find("Fight").GetComponent<UILabel>().text = fight.ToString();

        // Shows seated living partners against the cap, for example 4 of 6.
        mPatenerNum.text = string.Format(ManualLangCommon.GetString(1001069), count, maxPartenerNum);
    }

    private void RefreshEnemy()
    {
        mEnemy.transform.Find("Name").GetComponent<UILabel>().text = mMsg.enemyName + "   Lv." + mMsg.enemyLevel;
        mEnemy.transform.Find("Union").GetComponent<UILabel>().text = ManualLangCommon.GetString(1001068) + " " + mMsg.enemyGuild;
        CommonTools.SetCareerHead(mEnemy.transform.Find("Sprite/Head").GetComponent<UIIcon>(), mMsg.enemyCareer);

        Transform container = mEnemy.transform.Find("List");
        int fight = 0;
        for (int i = 0; i < container.childCount; i++)
        {
            Transform trans = container.GetChild(i);
            // Every enemy slot starts with no collider and no toggle, so it can't be selected;
            // only occupied slots get their collider back, and tapping one opens the partner
            // detail view.
            trans.GetComponent<BoxCollider>().enabled = false;
            trans.GetComponent<UIToggle>().enabled = false;
            UISprite qualitySprite = trans.GetComponent<UISprite>();
            // Enemy slots use the same 1-based pos rule and the same living-only filter as the
            // player's side.
            ExpeditionPartnerBattleItem pItem = mMsg.enemyBattlePartnerList.Find(o => o.pos == i + 1 && o.hp > 0);
            UILabel levelLabel = trans.Find("Level").GetComponent<UILabel>();
            UILabel nameLabel = trans.Find("Name").GetComponent<UILabel>();
            UIProgressBar progress = trans.Find("HpBar").GetComponent<UIProgressBar>();
            UIIcon head = trans.Find("Head").GetComponent<UIIcon>();
            if (pItem != null)
            {
                fight += pItem.battleScore;
                // Enemy partner display data is also looked up by id in the local FellowManager
                // list.
                PartnerBaseItem partner = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == pItem.id);
                levelLabel.gameObject.SetActive(true);
                progress.gameObject.SetActive(true);
                nameLabel.gameObject.SetActive(true);
                CommonTools.SetQuality(qualitySprite, partner.quality);
                levelLabel.text = pItem.level.ToString();
                progress.value = pItem.hp * 1f / pItem.maxHp;
                head.IconID = partner.iconId;
                nameLabel.text = partner.partnerName;
                trans.GetComponent<BoxCollider>().enabled = true;
                // pItem is declared inside the loop, so each slot's handler opens its own partner.
                UIEventListener.Get(trans.gameObject).onClick = go =>
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 4, pItem);
                };
            }
            else
            {
                head.IconID = 299999;
                levelLabel.gameObject.SetActive(false);
                progress.gameObject.SetActive(false);
                nameLabel.gameObject.SetActive(false);
                CommonTools.SetQuality(qualitySprite, 0);
            }
        }
        mEnemy.transform.Find("Fight").GetComponent<UILabel>().text = fight.ToString();


    }

    /// <summary>
    /// Currently selected lineup slot as a 1-based position; 0 means no slot is selected.
    /// </summary>
    private int curPosId;
    /// <summary>
    /// Id of the roster partner currently selected for placement; 0 means none.
    /// </summary>
    private int curPartenerId;
    /// <summary>
    /// Handles a tap on a lineup slot. With a roster partner selected, the tap places that partner
    /// into this slot. With no partner selected, the first tap selects a slot and a tap on another
    /// slot moves or swaps between the two. Afterwards the power total and the seated count are
    /// recomputed from the message list.
    /// </summary>
    private void OnSelfBattleItemClick(GameObject go)
    {
        if (curPartenerId > 0)
        {
            // This tap completes a placement, not a selection, so the target slot is not left
            // highlighted.
            go.GetComponent<UIToggle>().Set(false);
            ExpeditionPartnerBattleItem pItem = mMsg.selfAllPartnerList.Find(o => o.id == curPartenerId);
            int preOldPos = pItem.pos;
            // Slot GameObjects are named by their 1-based position, for example "3", and that name
            // is parsed as the target pos.
            int preNewPos = int.Parse(go.name);
            if (preOldPos == preNewPos)
                return;

            // If the partner was already seated, its old slot is drawn empty before it moves.
            if (preOldPos > 0)
            {
                Transform preContainer = mMine.transform.Find("List").GetChild(preOldPos - 1);
                preContainer.transform.Find("Head").GetComponent<UIIcon>().IconID = 299999;
                preContainer.transform.Find("Level").gameObject.SetActive(false);
                preContainer.transform.Find("Name").gameObject.SetActive(false);
                preContainer.transform.Find("HpBar").gameObject.SetActive(false);
                preContainer.gameObject.GetComponent<ItemDragController>().enabled = false;
                CommonTools.SetQuality(preContainer.GetComponent<UISprite>(), 0);
            }

            // Any partner already in the target slot, dead or alive, is found here and sent back
            // to the bench further down.
            ExpeditionPartnerBattleItem pNewItem = mMsg.selfAllPartnerList.Find(o => o.pos == preNewPos);
            // Counts the HP bars that are active under the player's panel; empty slots hide their
            // bar, so this gives the number of visibly filled slots.
            int pTotalCount = mMine.GetComponentsInChildren<UIProgressBar>().Length;
            // Only a benched partner going into an empty slot raises the count. With 6 slots
            // already filled that is refused; a swap into an occupied slot goes ahead.
            if (preOldPos == 0 && pNewItem == null && pTotalCount >= maxPartenerNum)
            {
                AlertHelper.Text(ManualLangCommon.GetString(1001070), 3f);
                return;
            }

            if (pNewItem != null)
            {
                pNewItem.pos = 0;
            }
            pItem.pos = preNewPos;
            //更新一下之前在槽里的伙伴的显示信息
            for (int i = 0; i < mHeadContainer.container.Count; i++)
            {
                // Roster entries showing the moved partner or the displaced one are redrawn to
                // match their new pos.
                LongRaidBattleSelectItem item = mHeadContainer.container.GetItem(i) as LongRaidBattleSelectItem;
                if (item.mBattleItem == pItem || item.mBattleItem == pNewItem)
                {
                    item.SetContent(item.mBattleItem);
                    // With no displaced partner only one entry can match, so the search stops at
                    // the first hit.
                    if (pNewItem == null)
                        break;
                }
            }

            UISprite newQualitySprite = go.GetComponent<UISprite>();
            UILabel newLevelLabel = go.transform.Find("Level").GetComponent<UILabel>();
            UILabel newNameLabel = go.transform.Find("Name").GetComponent<UILabel>();
            UIProgressBar newProgress = go.transform.Find("HpBar").GetComponent<UIProgressBar>();
            UIIcon newHead = go.transform.Find("Head").GetComponent<UIIcon>();
            // The slot is now occupied, so it becomes draggable.
            go.gameObject.GetComponent<ItemDragController>().enabled = true;

            PartnerBaseItem partnerNew = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == pItem.id);
            newLevelLabel.gameObject.SetActive(true);
            newProgress.gameObject.SetActive(true);
            newNameLabel.gameObject.SetActive(true);
            CommonTools.SetQuality(newQualitySprite, partnerNew.quality);
            newLevelLabel.text = pItem.level.ToString();
            newNameLabel.text = partnerNew.partnerName;
            newProgress.value = pItem.hp * 1f / pItem.maxHp;
            newHead.IconID = partnerNew.iconId;

            // Both selections are cleared once the placement finishes.
            curPosId = 0;
            curPartenerId = 0;
        }
        else
        {
            // No roster partner is selected, so this tap works on slot-to-slot selection.
            int posId = int.Parse(go.name);
            // A second tap on the selected slot empties it: any occupant is benched and its roster
            // entry redrawn.
            if (curPosId == posId)
            {
                ExpeditionPartnerBattleItem curItem = mMsg.selfAllPartnerList.Find(o => o.pos == curPosId);
                if (curItem != null)
                {
                    curItem.pos = 0;
                    //更新一下之前在槽里的伙伴的显示信息
                    for (int i = 0; i < mHeadContainer.container.Count; i++)
                    {
                        LongRaidBattleSelectItem item = mHeadContainer.container.GetItem(i) as LongRaidBattleSelectItem;
                        if (item.mBattleItem == curItem)
                        {
                            item.SetContent(curItem);
                            break;
                        }
                    }
                }
                go.transform.Find("Head").GetComponent<UIIcon>().IconID = 299999;
                go.transform.Find("Level").gameObject.SetActive(false);
                go.transform.Find("HpBar").gameObject.SetActive(false);
                go.transform.Find("Name").gameObject.SetActive(false);
                go.gameObject.GetComponent<ItemDragController>().enabled = false;
                CommonTools.SetQuality(go.GetComponent<UISprite>(), 0);
                // An emptied slot is deselected; a slot that was already empty stays selected, so
                // a later roster tap can fill it.
                if (curItem != null)
                {
                    curPosId = 0;
                    go.GetComponent<UIToggle>().Set(false);
                }
                else
                {
                    curPosId = posId;
                    go.GetComponent<UIToggle>().Set(true);
                }


            }
            else if (curPosId > 0)
            {
                // Another slot was selected earlier. Its occupant moves here, and whoever was here
                // moves back into the earlier slot; the seated count doesn't change, so no cap
                // check is needed.
                ExpeditionPartnerBattleItem preItem = mMsg.selfAllPartnerList.Find(o => o.pos == curPosId);
                if (preItem != null)
                {
                    ExpeditionPartnerBattleItem newItem = mMsg.selfAllPartnerList.Find(o => o.pos == posId);
                    // pos is updated before the redraw, so the later recount reflects the swap.
                    preItem.pos = posId;
                    if (newItem != null)
                    {
                        // Swap case: the partner who was in the tapped slot takes the earlier slot
                        // and is drawn there.
                        newItem.pos = curPosId;

                        PartnerBaseItem partnerNew = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == newItem.id);
                        Transform newContainer = mMine.transform.Find("List").GetChild(curPosId - 1);
                        UISprite newQualitySprite = newContainer.GetComponent<UISprite>();
                        UILabel newLevelLabel = newContainer.transform.Find("Level").GetComponent<UILabel>();
                        UILabel newNameLabel = newContainer.transform.Find("Name").GetComponent<UILabel>();
                        UIProgressBar newProgress = newContainer.transform.Find("HpBar").GetComponent<UIProgressBar>();
                        UIIcon newHead = newContainer.transform.Find("Head").GetComponent<UIIcon>();
                        newContainer.gameObject.GetComponent<ItemDragController>().enabled = true;

                        newLevelLabel.gameObject.SetActive(true);
                        newProgress.gameObject.SetActive(true);
                        newNameLabel.gameObject.SetActive(true);
                        CommonTools.SetQuality(newQualitySprite, partnerNew.quality);
                        newLevelLabel.text = newItem.level.ToString();
                        newNameLabel.text = partnerNew.partnerName;
                        newProgress.value = newItem.hp * 1f / newItem.maxHp;
                        newHead.IconID = partnerNew.iconId;
                    }
                    else
                    {
                        // Plain move: the earlier slot is now empty and is drawn as such.
                        Transform newContainer = mMine.transform.Find("List").GetChild(curPosId - 1);
                        newContainer.transform.Find("Head").GetComponent<UIIcon>().IconID = 299999;
                        newContainer.transform.Find("Level").gameObject.SetActive(false);
                        newContainer.transform.Find("Name").gameObject.SetActive(false);
                        newContainer.transform.Find("HpBar").gameObject.SetActive(false);
                        newContainer.gameObject.GetComponent<ItemDragController>().enabled = false;
                        CommonTools.SetQuality(newContainer.GetComponent<UISprite>(), 0);
                    }

                    UISprite qualitySprite = go.GetComponent<UISprite>();
                    UILabel levelLabel = go.transform.Find("Level").GetComponent<UILabel>();
                    UILabel nameLabel = go.transform.Find("Name").GetComponent<UILabel>();
                    UIProgressBar progress = go.transform.Find("HpBar").GetComponent<UIProgressBar>();
                    UIIcon head = go.transform.Find("Head").GetComponent<UIIcon>();
                    go.gameObject.GetComponent<ItemDragController>().enabled = true;

                    PartnerBaseItem partner = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == preItem.id);
                    levelLabel.gameObject.SetActive(true);
                    progress.gameObject.SetActive(true);
                    nameLabel.gameObject.SetActive(true);
                    CommonTools.SetQuality(qualitySprite, partner.quality);
                    levelLabel.text = preItem.level.ToString();
                    nameLabel.text = partner.partnerName;
                    progress.value = preItem.hp * 1f / preItem.maxHp;
                    head.IconID = partner.iconId;

                    // Clears the selection after the move.
                    curPosId = 0;
                    curPartenerId = 0;
                    go.GetComponent<UIToggle>().Set(false);
                }
                else
                {
                    // The earlier selected slot was empty, so the selection simply moves to the
                    // tapped slot.
                    curPosId = posId;
                    go.GetComponent<UIToggle>().Set(true);
                }
            }
            else
            {
                // Nothing was selected, so this slot becomes the selection.
                curPosId = posId;
                go.GetComponent<UIToggle>().Set(true);
            }
        }

        // Totals are rebuilt from the message list, using the same living-and-seated rule as the
        // Fight request.
        int fight = 0;
        int count = 0;
        foreach (ExpeditionPartnerBattleItem item in mMsg.selfAllPartnerList)
        {
            if (item.pos > 0 && item.hp > 0)
            {
                count++;
                fight += item.battleScore;
            }
        }
        mMine.transform.Find("Fight").GetComponent<UILabel>().text = fight.ToString();
        mPatenerNum.text = string.Format(ManualLangCommon.GetString(1001069), count, maxPartenerNum);
    }

    /// <summary>
    /// NGUI onDrop passes the receiving object first, so go2 is the slot that was dropped on and go
    /// is the dragged object.
    /// </summary>
    private void OnSelfBattleItemDrop(GameObject go2, GameObject go)
    {
        // A drop counts only if the dragged object has an enabled drag controller whose mPreHoldOK
        // flag is set; any other drop is ignored.
        if (go == null || go2 == null ||
            go.GetComponent<ItemDragController>() == null ||
            go.GetComponent<ItemDragController>().enabled == false ||
            !go.GetComponent<ItemDragController>().mPreHoldOK)
            return;

        // Selections are reset first so the simulated taps below start clean. A pending slot
        // selection would make the roster tap place the partner instead of selecting it, and a
        // matching partner selection would open the detail view.
        curPosId = 0;
        curPartenerId = 0;

        // The roster item's Bg child was dragged: selecting its partner and then tapping the
        // target slot places that partner there.
        if (go.name.Equals("Bg"))
        {
            OnSelectItemClick(0, go.GetComponentInParent<LongRaidBattleSelectItem>());
            OnSelfBattleItemClick(go2);
        }
        else if (go != go2)
        {
            // Slot-to-slot drag: the first tap selects the source slot and the second moves or
            // swaps into the target.
            OnSelfBattleItemClick(go);
            OnSelfBattleItemClick(go2);
        }
        // Both ends lose their highlight, so nothing is left selected after a drop.
        if (go2.GetComponent<UIToggle>() != null)
        {
            go2.GetComponent<UIToggle>().Set(false);
        }
        if (go.GetComponent<UIToggle>() != null)
        {
            go.GetComponent<UIToggle>().Set(false);
        }
    }

    /// <summary>
    /// Handles a tap on a roster entry. With a slot selected, the tapped partner goes into that
    /// slot, replacing its occupant. Otherwise the partner becomes the selection, and tapping the
    /// same partner again opens its detail view.
    /// </summary>
    private void OnSelectItemClick(int eventOp,ASUIItemBase item)
    {
        LongRaidBattleSelectItem hitem = item as LongRaidBattleSelectItem;

        // A slot was chosen first, so this tap fills it.
        if (curPosId > 0)
        {
            ExpeditionPartnerBattleItem curItem = mMsg.selfAllPartnerList.Find(o => o.pos == curPosId);
            // Same active-HP-bar count and cap rule as in OnSelfBattleItemClick; this rejects a
            // benched partner going into an empty slot when the lineup is full.
            int pTotalCount = mMine.GetComponentsInChildren<UIProgressBar>().Length;
            if (hitem.mBattleItem.pos == 0 && curItem == null && pTotalCount >= maxPartenerNum)
            {
                AlertHelper.Text(ManualLangCommon.GetString(1001070), 3f);
                return;
            }

            // The slot's current occupant goes back to the bench, and its roster entry is redrawn.
            if (curItem != null)
            {
                curItem.pos = 0;
                //更新一下之前在槽里的伙伴的显示信息
                for (int i = 0; i < mHeadContainer.container.Count; i++)
                {
                    LongRaidBattleSelectItem hit = mHeadContainer.container.GetItem(i) as LongRaidBattleSelectItem;
                    if (hit.mBattleItem == curItem)
                    {
                        hit.SetContent(hit.mBattleItem);
                        break;
                    }
                }
            }

            // If the tapped partner was seated elsewhere, that slot is emptied, so the partner
            // never shows in two slots.
            if (hitem.mBattleItem.pos > 0)
            {
                Transform preContainer = mMine.transform.Find("List").GetChild(hitem.mBattleItem.pos - 1);
                preContainer.transform.Find("Head").GetComponent<UIIcon>().IconID = 299999;
                preContainer.transform.Find("Level").gameObject.SetActive(false);
                preContainer.transform.Find("Name").gameObject.SetActive(false);
                preContainer.transform.Find("HpBar").gameObject.SetActive(false);
                preContainer.gameObject.GetComponent<ItemDragController>().enabled = false;
                CommonTools.SetQuality(preContainer.GetComponent<UISprite>(), 0);
            }

            // pos is written before SetContent, so the roster entry redraws with the new position.
            hitem.mBattleItem.pos = curPosId;
            hitem.mToggle.Set(false);
            hitem.SetContent(hitem.mBattleItem);
            Transform newContainer = mMine.transform.Find("List").GetChild(curPosId - 1);
            UISprite newQualitySprite = newContainer.GetComponent<UISprite>();
            UILabel newLevelLabel = newContainer.transform.Find("Level").GetComponent<UILabel>();
            UILabel newNameLabel = newContainer.transform.Find("Name").GetComponent<UILabel>();
            UIProgressBar newProgress = newContainer.transform.Find("HpBar").GetComponent<UIProgressBar>();
            UIIcon newHead = newContainer.transform.Find("Head").GetComponent<UIIcon>();
            newContainer.gameObject.GetComponent<ItemDragController>().enabled = true;

            PartnerBaseItem partnerNew = FellowManager.GetInst().mFellowList.Find(o => o.partnerId == hitem.mBattleItem.id);
            newLevelLabel.gameObject.SetActive(true);
            newProgress.gameObject.SetActive(true);
            newNameLabel.gameObject.SetActive(true);
            CommonTools.SetQuality(newQualitySprite, partnerNew.quality);
            newLevelLabel.text = hitem.mBattleItem.level.ToString();
            newNameLabel.text = partnerNew.partnerName;
            newProgress.value = hitem.mBattleItem.hp * 1f / hitem.mBattleItem.maxHp;
            newHead.IconID = partnerNew.iconId;
            
            curPosId = 0;
            curPartenerId = 0;
        }
        else
        {
            // A tap on the already selected partner opens the detail view; it stays selected
            // afterwards.
            if (curPartenerId == hitem.mBattleItem.id)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLongRaid.MODULE_ID, 4, hitem.mBattleItem);
            }
            curPartenerId = hitem.mBattleItem.id;
            hitem.mToggle.Set(true);
        }
        // Recomputes the power total and the seated count exactly as OnSelfBattleItemClick does.
        int fight = 0;
        int count = 0;
        foreach (ExpeditionPartnerBattleItem partner in mMsg.selfAllPartnerList)
        {
            if (partner.pos > 0 && partner.hp > 0)
            {
                count++;
                fight += partner.battleScore;
            }
        }
        mMine.transform.Find("Fight").GetComponent<UILabel>().text = fight.ToString();
        mPatenerNum.text = string.Format(ManualLangCommon.GetString(1001069), count, maxPartenerNum);
    }

    /// <summary>
    /// Applies a heal: every partner, benched or seated, is set to full HP, the roster is rebuilt,
    /// one heal is used from the local counter and the tip is redrawn. The slots are then redrawn
    /// in full by RefreshSelf.
    /// </summary>
    public void RecoveryHp()
    {
        foreach (ExpeditionPartnerBattleItem item in mMsg.selfAllPartnerList)
        {
            item.hp = item.maxHp;
        }

        // Clearing before SetContents keeps entries from being added twice.
        mHeadContainer.container.Clear();
        mHeadContainer.SetContents(mMsg.selfAllPartnerList.ToArray());
        // The counter is decremented locally so the tip colour and count match the heal that was
        // just applied.
        mMsg.haveTreatNum--;
        mRecoveryTip.text = string.Format(ManualLangCommon.GetString(1001067), mMsg.haveTreatNum > 0 ? "[00ff00]" : "[ff0000]", mMsg.haveTreatNum, mMsg.maxTreatNum);
        Transform container = mMine.transform.Find("List");
        // Seated partners get their HP bar shown again, since a partner revived from 0 HP had its
        // bar hidden.
        for (int i = 0; i < container.childCount; i++)
        {
            Transform trans = container.GetChild(i);
            ExpeditionPartnerBattleItem pItem = mMsg.selfAllPartnerList.Find(o => o.pos == i + 1 && o.hp > 0);
            UIProgressBar progress = trans.Find("HpBar").GetComponent<UIProgressBar>();
            if (pItem != null)
            {
                progress.gameObject.SetActive(true);
                progress.value = pItem.hp * 1f / pItem.maxHp;
            }
        }
        // RefreshSelf redraws every slot and the power total, so partners revived from 0 HP appear
        // in their slots again.
        RefreshSelf();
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
}
