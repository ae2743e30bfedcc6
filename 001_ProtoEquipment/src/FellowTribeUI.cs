/*
 * Runs the tribe panel. OnStart receives the C1860 panel response as its parameter and subscribes
 * to both containers' item events. OnOpenComplete fills the tribe tabs, shows the first tribe and
 * updates the red dots. A tab click runs RefreshTribe, which sorts that tribe's members, lists
 * them and selects the first. Selecting a member runs RefreshTribeMember, which renders a 3D
 * preview through a render texture. The award box flow runs RefreshAward, then OnClickGetAward
 * sending request 1861, then RefreshBoxAwardSuccess marking the box claimed. OnStop undoes the
 * subscriptions and the preview and shows the fellow main UI again.
 */
using System;
using System.Collections.Generic;
using ProtoCommon;
using ProtoPartnership;
using ProtoProceed;
using ProtoRelationship;
using Albenor.Commons.Network;
using UnityEngine;

public class FellowTribeUI : ASteinUIBase
{
  private ContainerWidget mTagContain;
  private ContainerWidget mContain;
  private UILabel mIntroLabel;
  private UILabel mWeekLabel;
  private UILabel mBuffLabel;
  private UIIcon mBuffIcon;
  private UILabel mBuffDetail;
  private UILabel mPrestigeLabel;
  private UIProgressBar mProgress;
  private GameObject mAwardBox;
  private GameObject mAwardBoxRed;
  private GameObject mModelPanel;
  private UITexture mModelTexture;
  private UIRenderPreviewModel mTxChar;
  private UILabel mRankLabel;
  private UILabel mWayLabel;
  private GameObject mMeetBtn;
  private GameObject mTaskBtn;
  private UILabel mNameLabel;
  private UISprite mNameBg;
  private UISprite mTribeIcon;
  private GameObject mAwardPanel;
  private UISprite mAwardPanelBg;
  private GameObject mAwardContent;
  private ContainerWidget mAwardContain;
  private GameObject mAwardGetBtn;
  /// <summary>
  /// Panel response kept for the panel's lifetime. Its baseItems list drives the tabs, the red dots
  /// and box state updates, and its tribeActiveDetail feeds the help text.
  /// </summary>
  private C1860_PartnerTribePanelRespMessage mMsg1860;
  /// <summary>
  /// The tribe currently shown, set only by RefreshTribe. Shop, award, box and member refreshes all
  /// read it, so a tribe must have been shown first.
  /// </summary>
  private PartnerTribeBaseItem mTribe;
  /// <summary>
  /// The member currently shown. LoadModule reads its vertical offset, and OnClickMeet and
  /// OnClickRank read its ids.
  /// </summary>
  private PartnerTribeItem mTribeMember;
  /// <summary>
  /// Model position captured when the preview is first created. Per-member offsets are added to
  /// this base, so they do not pile up from one member to the next.
  /// </summary>
  private Vector3 mOriModelPos = Vector3.zero;

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    switch (widget.widgetGo.name)
    {
      case "TagContain":
        this.mTagContain = widget as ContainerWidget;
        // Each container gets its item prefab here. The prefab is loaded from the module by name,
        // and the item script is added if the prefab lacks it.
        FellowTribeBtnTemplate d1 = SteinGeneralUtils.EnsureComponent<FellowTribeBtnTemplate>(this.Module.LoadGameObject("FellowTribeBtnTemplate"));
        this.mTagContain.SetPrefab(d1);
        break;
      case "Contain":
        this.mContain = widget as ContainerWidget;
        FellowTribeTemplate d2 = SteinGeneralUtils.EnsureComponent<FellowTribeTemplate>(this.Module.LoadGameObject("FellowTribeTemplate"));
        this.mContain.SetPrefab(d2);
        break;
      case "Intro":
        this.mIntroLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Week":
        this.mWeekLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Buff":
        this.mBuffLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "BuffDetail":
        this.mBuffDetail = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "BuffIcon":
        this.mBuffIcon = widget.widgetGo.GetComponent<UIIcon>();
        break;
      case "Prestige":
        this.mPrestigeLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Progress":
        this.mProgress = widget.widgetGo.GetComponent<UIProgressBar>();
        break;
      case "AwardBox":
        this.mAwardBox = widget.widgetGo;
        break;
      case "AwardBoxRed":
        this.mAwardBoxRed = widget.widgetGo;
        break;
      case "Model":
        this.mModelPanel = widget.widgetGo;
        break;
      case "model_texture":
        this.mModelTexture = widget.widgetGo.GetComponent<UITexture>();
        break;
      case "RankLabel":
        this.mRankLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Way":
        this.mWayLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Name":
        this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
        // The Name widget also supplies its child "Sprite" as a background, which
        // RefreshTribeMember re-anchors after the text changes.
        this.mNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
        break;
      case "Tribe":
        this.mTribeIcon = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "MeetBtn":
        this.mMeetBtn = widget.widgetGo;
        break;
      case "TaskBtn":
        this.mTaskBtn = widget.widgetGo;
        break;
      case "AwardPanel":
        this.mAwardPanel = widget.widgetGo;
        break;
      case "AwardPanelBg":
        this.mAwardPanelBg = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "Content":
        this.mAwardContent = widget.widgetGo;
        break;
      case "AwardContain":
        this.mAwardContain = widget as ContainerWidget;
        FellowGoodsItem d3 = SteinGeneralUtils.EnsureComponent<FellowGoodsItem>(this.Module.LoadGameObject("GOODS_ITEM"));
        this.mAwardContain.SetPrefab(d3);
        break;
      case "GetBtn":
        this.mAwardGetBtn = widget.widgetGo;
        break;
    }
  }

  public override void OnStart(object param = null)
  {
    // The parameter must be a C1860_PartnerTribePanelRespMessage. Otherwise mMsg1860 is null and
    // OnOpenComplete throws.
    this.mMsg1860 = param as C1860_PartnerTribePanelRespMessage;
    // OnStop removes these handlers using new delegate instances. That works because delegates
    // compare equal when they share the same target and method.
    this.mTagContain.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.TagContainItemEvent);
    this.mContain.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.ContainItemEvent);
    this.mAwardPanel.SetActive(false);
    // The fellow main UI stays hidden while this panel is open, and OnStop shows it again.
    SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, false);
  }

  public override void OnOpenBegin()
  {
  }

  public override void OnOpenComplete()
  {
    base.OnOpenComplete();
    // baseItems must hold at least one tribe, because index 0 is read right after.
    this.mTagContain.SetContents(this.mMsg1860.baseItems.ToArray(), -1);
    this.mTagContain.container.Reposition();
    this.RefreshTribe(this.mMsg1860.baseItems[0]);
    // Runs after SetContents because it reads the tab items that call creates.
    this.RefreshTribeTagRed();
  }

  public override void OnStop(object param = null)
  {
    this.mTagContain.container.OnItemEvent -= new ASUIItemBase.ItemEventDele(this.TagContainItemEvent);
    this.mContain.container.OnItemEvent -= new ASUIItemBase.ItemEventDele(this.ContainItemEvent);
    if (this.mTxChar != null)
    {
      // Releases the preview unit and clears the field, so the next LoadModule builds a fresh one.
      UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
      this.mTxChar = null;
    }
    SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, true);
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

  public void OnClickClose()
  {
    this.SelfClose(null);
  }

  public void RefreshTribeTagRed()
  {
    // Set when any tab has a claimable box, so the global dot clears only when none does.
    bool flag = false;
    for (int index = 0; index < this.mTagContain.container.Count; ++index)
    {
      FellowTribeBtnTemplate tribeBtnTemplate = this.mTagContain.container.GetItem(index) as FellowTribeBtnTemplate;
      // Tab item i is paired with baseItems[i], so the container must keep the list's order and
      // count. boxStatus 1 lights the dot, and RefreshBoxAwardSuccess sets it to 2 after a claim.
      bool activeSelf = mMsg1860.baseItems[index].tribeActive.boxStatus == 1;
      tribeBtnTemplate.mPoint.SetActive(activeSelf);
      if (activeSelf)
        flag = true;
    }
    RedPointSystem.GetInstance().OnRedPointNomrmalChange(26, flag);
  }

  public void TagContainItemEvent(int eventOp, ASUIItemBase item)
  {
    // eventOp is ignored, so any tab event switches the shown tribe.
    FellowTribeBtnTemplate tribeBtnTemplate = item as FellowTribeBtnTemplate;
    this.RefreshTribe(tribeBtnTemplate.mTribe);
  }

  public void RefreshTribe(PartnerTribeBaseItem tribe)
  {
    if (tribe == null)
      return;
    this.mTribe = tribe;
    this.mIntroLabel.text = CommonTools.General_Black + tribe.tribeDetail;
    this.mWeekLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(73020);
    // Multiplying by 1f forces float division. For example, value 30 with maxValue 120 gives 0.25.
    // A maxValue of 0 gives Infinity or NaN instead of an exception.
    this.mProgress.value = 1f * (float) tribe.tribeActive.value / (float) tribe.tribeActive.maxValue;
    this.mProgress.transform.Find("Value").GetComponent<UILabel>().text = string.Format("{0}/{1}", (object) tribe.tribeActive.value, (object) tribe.tribeActive.maxValue);
    // Switching tribes always hides an open buff detail.
    this.mBuffDetail.gameObject.SetActive(false);
    this.mPrestigeLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(73022) + CommonTools.GetPrestigeName(tribe.tribePrestige.prestigeLevel, true);
    this.mAwardBoxRed.SetActive(tribe.tribeActive.boxStatus == 1);
    // With no partners, the list is emptied and the model hidden. mTribeMember keeps the member
    // from the previous tribe.
    if (tribe.tribePartner == null || tribe.tribePartner.Count <= 0)
    {
      this.mModelPanel.SetActive(false);
      this.mContain.container.Clear();
    }
    else
    {
      // Sorts the list inside the response in place, so the order persists for later visits to
      // this tab.
      tribe.tribePartner.Sort(new Comparison<PartnerTribeItem>(this.CompareMember));
      this.mContain.SetContents(tribe.tribePartner.ToArray(), -1);
      this.mContain.container.Reposition();
      // Scrolls the member list back to its start for every newly shown tribe.
      this.mContain.container.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0.0f, 0.0f, false);
      // After sorting, this is the met member with the highest intimacy. If no member is met, it
      // is the one with the lowest relationshipId.
      this.RefreshTribeMember(tribe.tribePartner[0]);
    }
  }

  /// <summary>
  /// Met members (intimacy 1 or more) come first, ordered by intimacy from high to low. Unmet
  /// members follow, ordered by relationshipId from low to high. For example, intimacies 5 and 2
  /// give 5 first; 0 against 3 gives 3 first; two unmet members with ids 12 and 7 give 7 first.
  /// </summary>
  private int CompareMember(PartnerTribeItem pItem, PartnerTribeItem pItem1)
  {
    if (pItem.intimacy >= 1 && pItem1.intimacy >= 1)
    {
      if (pItem.intimacy > pItem1.intimacy)
        return -1;
      return pItem.intimacy < pItem1.intimacy ? 1 : 0;
    }
    if (pItem.intimacy >= 1 && pItem1.intimacy <= 0)
      return -1;
    if (pItem.intimacy <= 0 && pItem1.intimacy >= 1)
      return 1;
    if (pItem.relationshipId < pItem1.relationshipId)
      return -1;
    return pItem.relationshipId > pItem1.relationshipId ? 1 : 0;
  }

  public void RefreshBoxAwardSuccess(object param)
  {
    if (param == null)
      return;
    C1861_PartnerTribeBoxRespMessage respMessage = param as C1861_PartnerTribeBoxRespMessage;
    // Marks the claimed tribe's box as status 2. Only the first entry with that tribeId changes,
    // because the loop breaks.
    for (int index = 0; index < this.mMsg1860.baseItems.Count; ++index)
    {
      if (this.mMsg1860.baseItems[index].tribeId == respMessage.tribeId)
      {
        this.mMsg1860.baseItems[index].tribeActive.boxStatus = 2;
        break;
      }
    }
    this.RefreshTribeTagRed();
    // If the player has since switched tabs, only the dots update and the shown tribe stays as it
    // is.
    if (this.mTribe.tribeId != respMessage.tribeId)
      return;
    this.mAwardPanel.SetActive(false);
    this.mTribe.tribeActive.boxStatus = 2;
    this.mProgress.value = 1f * (float) this.mTribe.tribeActive.value / (float) this.mTribe.tribeActive.maxValue;
    this.mProgress.transform.Find("Value").GetComponent<UILabel>().text = string.Format("{0}/{1}", (object) this.mTribe.tribeActive.value, (object) this.mTribe.tribeActive.maxValue);
    // Recomputes the progress bar and dot for the shown tribe. With status now 2, the dot goes
    // off.
    this.mAwardBoxRed.SetActive((int) this.mTribe.tribeActive.boxStatus == 1);
  }

  public void OnClickPrestigeBuff()
  {
    this.mBuffDetail.gameObject.SetActive(true);
    TweenAlpha component = this.mBuffDetail.GetComponent<TweenAlpha>();
    component.enabled = true;
    component.PlayForward();
    component.ResetToBeginning();
    // Schedules the fade-out by method name after 3 seconds, so renaming ClosePrestigeBuff would
    // stop it from running.
    this.Invoke("ClosePrestigeBuff", 3f);
  }

  public void ClosePrestigeBuff()
  {
    TweenAlpha component = this.mBuffDetail.GetComponent<TweenAlpha>();
    component.enabled = true;
    // Fades the text back out, but the object stays active until the next RefreshTribe hides it.
    component.PlayReverse();
  }

  public void OnClickShop()
  {
    CommonTools.SendShopReq(this.mTribe.shopId);
  }

  public void OnClickPrestigeHelp()
  {
    HelpData helpData = new HelpData();
    helpData.setTitle(ManualLangCommon.GetString(836));
    // Builds the help text from a colour-tagged header holding the prestige label and current exp,
    // closed by "[-]" and a newline, followed by the server's tribeActiveDetail text.
    helpData.setDes(string.Concat(new object[4]{ "[C32E00]", ManualLangCommon.GetString(73022), mTribe.tribePrestige.nowExp, "[-]\n" }) + this.mMsg1860.tribeActiveDetail);
    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
  }

  public void OnClickPrestigeAward()
  {
    this.RefreshAward();
  }

  public void ContainItemEvent(int eventOp, ASUIItemBase item)
  {
    FellowTribeTemplate tribeTemplate = item as FellowTribeTemplate;
    this.RefreshTribeMember(tribeTemplate.mMember);
  }

  public void RefreshTribeMember(PartnerTribeItem member)
  {
    if (member == null)
      return;
    this.mTribeMember = member;
    this.mModelPanel.SetActive(true);
    this.LoadModule(member.shapeItem);
    this.mRankLabel.text = CommonTools.GetEllipticalText(member.rankLabel, 2);
    this.mWayLabel.text = CommonTools.General_Black + member.obtainWay;
    // The way to obtain a member shows only for unmet members, and the meet button only for met
    // ones. The task button is always hidden here.
    this.mWayLabel.gameObject.SetActive(member.intimacy <= 0);
    this.mMeetBtn.SetActive(member.intimacy > 0);
    this.mTaskBtn.SetActive(false);
    this.mNameLabel.text = CommonTools.GetColorByQuality(this.mTribeMember.quality) + this.mTribeMember.relationshipName;
    // Forces the label to rebuild its text now, so the background anchored to it is resized to the
    // new name straight away.
    this.mNameLabel.ProcessText();
    this.mNameLabel.InitUpdate();
    this.mNameBg.ResetAnchors();
    this.mNameBg.InitUpdate();
    // Takes the icon from the shown tribe rather than from the member.
    this.mTribeIcon.spriteName = CommonTools.GetFellowTribeIcon(mTribe.tribeId);
  }

  private void LoadModule(ShapeItem shape)
  {
    SpriteProtoData shapeData = SpriteProtoData.Create(shape.bipId.ToString(), shape.items, false);
    // The first call creates the render unit, binds its texture, records the base position and
    // sets the camera size to 1.35. Later calls only swap the body parts on the existing model.
    if (this.mTxChar == null)
    {
      this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(shapeData);
      this.mTxChar.Enable();
      this.mModelTexture.mainTexture = this.mTxChar.texture;
      this.mOriModelPos = this.mTxChar.model.transform.position;
      RenderTextureUnit textureUnit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
      textureUnit.camera.orthographicSize = 1.35f;
    }
    else
      this.mTxChar.ChangeView(shapeData.bipResName, shapeData.bodypartDic);
    // Scale is stored in percent, so 120 gives 1.2.
    this.mTxChar.model.SetModelScale((float) shape.scale / 100f);
    // Uses mTribeMember, which RefreshTribeMember sets before calling here. v is in hundredths, so
    // v = 25 lifts the model 0.25 above the base, and z is shifted by a fixed -47.3.
    this.mTxChar.model.transform.position = this.mOriModelPos + new Vector3(0.0f, (float) this.mTribeMember.v / 100f, -47.3f);
  }

  public void OnClickMeet()
  {
    string sceneId = this.mTribeMember.pointNpc.mapId;
    // In the current scene, the character walks to the NPC's position. Otherwise a scene transfer
    // is requested with a navigation session aimed at the NPC.
    if (sceneId.Equals(SteinSceneManager.GetInstance().CurSceneId))
    {
      XBNpc npc = NpcRelationManager.GetInstance().GetNpcObject(this.mTribeMember.relationshipId);
      if (npc == null)
      {
        // On a missing NPC, the alert shows and the method returns before closing the panels, so
        // the UI stays open.
        AlertHelper.Text("No Npc in the map! Please check! Npc group id = " + mTribeMember.relationshipId, 3f);
        return;
      }
      Vector3 goal = new Vector3(npc.transform.X, 0.0f, npc.transform.Z);
      RoleCharacter.GetInstance().AutoGotoPos(new NavSession(goal, NavSession.NavFlag.None, sceneId, npc.RoleId, 0, 1, null), 0.0f);
    }
    else
    {
      NavSession nav = new NavSession();
      nav.flag = NavSession.NavFlag.NpcRelation;
      nav.rightFlag = NavSession.NavFlag.NpcRelation;
      nav.mapid = sceneId;
      nav.npcid = this.mTribeMember.pointNpc.npcId;
      nav.taskId = 0;
      MapCommon.SendTrans(sceneId, nav);
    }
    // Closes this panel and then the fellow main UI.
    this.SelfClose(null);
    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, null);
  }

  public void OnClickTask()
  {
    C1021_ProceedGoReqMessage data = new C1021_ProceedGoReqMessage();
    // Requests follow one pattern: get the Notification for the message id, attach the data, then
    // send.
    Notification message = GameServerHelper.GetInstance().GetMessage(1021);
    data.goId = 107;
    message.SetData<C1021_ProceedGoReqMessage>(data);
    GameServerHelper.GetInstance().SendMessage(message);
    this.SelfClose(null);
    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, null);
  }

  public void OnClickRank()
  {
    C1778_RelationshipRankReqMessage data = new C1778_RelationshipRankReqMessage();
    data.id = this.mTribeMember.relationshipId;
    Notification message = GameServerHelper.GetInstance().GetMessage(1778);
    message.SetData<C1778_RelationshipRankReqMessage>(data);
    // No response is handled in this class. The panel stays open.
    GameServerHelper.GetInstance().SendMessage(message);
  }

  public void RefreshAward()
  {
    this.mAwardPanel.SetActive(true);
    TweenWidth component = this.mAwardPanelBg.GetComponent<TweenWidth>();
    component.enabled = true;
    component.ResetToBeginning();
    // The item list stays hidden until the width tween finishes, when ShowAwardContent reveals it.
    component.AddOnFinished(new EventDelegate(() => this.ShowAwardContent()));
    // An empty or null reward list clears the container, so stale items from another tribe are not
    // left showing.
    List<ItemCell> itemCell = CommonTools.GetItemCell(this.mTribe.tribeActive.tribeBoxReward);
    if (itemCell == null || itemCell.Count <= 0)
    {
      this.mAwardContain.container.Clear();
    }
    else
    {
      this.mAwardContain.SetContents(itemCell.ToArray(), -1);
      this.mAwardContain.container.Reposition();
    }
    this.mAwardContent.SetActive(false);
  }

  public void ShowAwardContent()
  {
    this.mAwardContent.SetActive(true);
  }

  public void OnClickCloseAward()
  {
    this.mAwardPanel.SetActive(false);
  }

  public void OnClickGetAward()
  {
    C1861_PartnerTribeBoxReqMessage data = new C1861_PartnerTribeBoxReqMessage();
    // The server's reply is expected to reach RefreshBoxAwardSuccess, which updates the box state
    // and closes the award panel.
    data.tribeId = this.mTribe.tribeId;
    Notification message = GameServerHelper.GetInstance().GetMessage(1861);
    message.SetData<C1861_PartnerTribeBoxReqMessage>(data);
    GameServerHelper.GetInstance().SendMessage(message);
  }
}
