/*
 * Full-screen window for giving gifts to an NPC. On open it shows the NPC's 3D model on a render
 * texture, the current relationship phase and progress, and a grid of giftable goods built from a
 * cached or server-requested gift list, with owned goods first. Selecting a cell fills a tips
 * panel where the player picks a quantity between 1 and the owned count and sends it with message
 * 1773. While open it listens to the role bag's update event and rebuilds the grid and the tips
 * count on every change. OnStart subscribes to that event and OnStop unsubscribes.
 */
using UnityEngine;
using System.Collections.Generic;

public class NpcGiftUI : ASteinUIBase
{
	GameObject mCloseBtn;
    
    GameObject mModelPanel;
    UITexture mModelTexture;
    Model mPrviewMode;

    GameObject mPanel;
    UILabel mRelationNameLabel;
    UISprite mHeartSprite;
    ProgressBarWidget mProgress;
    UILabel mProgressValueLabel;
    ContainerWidget mContain;
    GameObject mNoGoods;

    GameObject mTipsPanel;
    UILabel mNpcNameLabel;
    UIIcon mIcon;
    UISprite mQuality;
    UILabel mCountLabel;
    GameObject mEffect;
    UILabel mDesLabel;
    UIInput mInput;
    UILabel mNameLabel;

    /// <summary>
    /// Quantity to send, kept between 1 and mCell.count by the add, subtract and input handlers.
    /// </summary>
    int mNum = 0;
    /// <summary>
    /// Item shown in the tips panel; it is replaced by a fresh bag lookup on each bag update.
    /// </summary>
    ItemCell mCell = null;
    XBNpc mNpc = null;
    /// <summary>
    /// Scale factor used by On3DModelLoadReady; it is 1.5 unless the actor is an NPC.
    /// </summary>
    float mTalkNpcRate = 1.5f;
    /// <summary>
    /// Gift list cached while the window is open and dropped in OnStop.
    /// </summary>
    List<ProtoGoodsCommon.GoodsLiteItem> mList = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RoleModel":
                mModelPanel = widget.widgetGo;
                break;
            case "model_texture":
                mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "CloseBtn":
                mCloseBtn = widget.widgetGo;
                break;
            case "RelationName":
                mRelationNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Heart":
                mHeartSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Progress":
                mProgress = widget as ProgressBarWidget;
                break;
            case "ProgressValue":
                mProgressValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "NoGoods":
                mNoGoods = widget.widgetGo;
                break;

            case "TipsPanel":
                mTipsPanel = widget.widgetGo;
                break;
            case "NpcName":
                mNpcNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffect = widget.widgetGo;
                break;
            case "Des":
                mDesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Input":
                // Every change to the input runs OnClickInputValue, so typed values are clamped
                // the same way the buttons clamp.
                mInput = (widget as SUIInputWidget).textInput;
			    mInput.onChange.Add(new EventDelegate(OnClickInputValue));
                break;
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The cell prefab must be registered before any SetContents call, which UpdateContain
        // makes.
        GoodsTemplate item0 = SteinGeneralUtils.EnsureComponent<GoodsTemplate>(Module.LoadGameObject("GoodsTemplate"));
        mContain.SetPrefab(item0);
    }
    public override string DefaultLayer { get { return "upon_main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen { get { return true; } }
    
    public override void OnStart(object param = null)
    {
        // The param is taken as the NPC; OnOpenComplete and the other handlers read its Name and
        // relationShipID.
        mNpc = param as XBNpc;
        mTipsPanel.SetActive(false);
        // This subscription is paired with the removal in OnStop, so a closed window stops
        // receiving bag updates.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += HandleRoleBagUpdateEvt;
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Other UI is hidden for the dialog; OnStop lifts this only when no quest dialog window is
        // still open.
        SteinGUIManager.GetInstance().HideUIWhenDialog(true);
        Load3DCharacter(mNpc);

        mNameLabel.text = mNpc.Name;
        RefreshProgress(null);
        // If the manager already holds the gift list, the grid is filled now with the scroll reset
        // and auto-select. Otherwise message 1776 requests the list from the server, and the grid
        // is not filled here.
        if(NpcRelationManager.GetInstance().IsHasGiftList())
        {
			UpdateContain(true);
        }
        else
        {
            ProtoRelationship.C1776_RelationshipGiftListReqMessage item0 = new ProtoRelationship.C1776_RelationshipGiftListReqMessage();
            Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1776);
	        ProtobufMessageExtensions.SetData((Albenor.Commons.Network.IMessage)message, item0);     
	        GameServerHelper.GetInstance().SendMessage(message);
        }
    }
    public override void OnStop(object param = null)
    {
        if(mList != null)
        {
            mList.Clear();
        }
        mList = null;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= HandleRoleBagUpdateEvt;
        // Re-shows the quest detail and quest completion windows.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL, true);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Complete, true);
        // Dialog hiding is lifted only if neither the quest detail window nor the NPC
        // function/idle-talk window is open.
        if (!(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_DETAIL) || SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.NPCFunctionOrIdleTalk)))
        {
            SteinGUIManager.GetInstance().HideUIWhenDialog(false);
        }
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    public void OnClickClose()
    {
        SelfClose(null);
    }
    public void OnClickSend()
    {
        // Sends the relationship id, goods id and mNum. This window changes nothing on send; the
        // displayed counts change only through HandleRoleBagUpdateEvt.
        ProtoRelationship.C1773_RelationshipGiftSendReqMessage item0 = new ProtoRelationship.C1773_RelationshipGiftSendReqMessage();
        item0.id = (long)(mNpc.relationShipID);
        item0.goodsId = (int)(mCell.data.goodsId);
        item0.goodsNum = (int)(mNum);
        Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1773);
        ProtobufMessageExtensions.SetData((Albenor.Commons.Network.IMessage)message, item0);
        GameServerHelper.GetInstance().SendMessage(message);
    }
    public void OnClickSub()
    {
        // Floor of 1: subtracting from 1 leaves 1.
        mNum--;
        if(mNum <= 0)
        {
            mNum = 1;
        }
        mInput.value = mNum.ToString();
    }
    public void OnClickAdd()
    {
        // Ceiling of the owned count: with 5 owned, adding from 5 gives 6, which is set back to 5.
        mNum ++;
        if(mNum >= mCell.count)
        {
            mNum = mCell.count;
        }
		mInput.value = mNum.ToString();
    }
    public void OnClickInputValue()
    {
		string inputValue = mInput.value;
		// A failed parse leaves mNum at 0, which the clamp turns into 1. So "abc" becomes "1", and
		// 99 with 5 owned becomes "5".
		int.TryParse(inputValue, out mNum);
		if(mNum <= 0)
		{
			mNum = 1;
		}
		else if(mNum >= mCell.count)
		{
			mNum = mCell.count;
		}
		mInput.value = mNum.ToString();
	}
    public void RefreshProgress(object param)
    {
        ProtoRelationship.RelationshipValueItem relationData = NpcRelationManager.GetInstance().GetNpc(mNpc.relationShipID);
        ProtoRelationship.RelationshipPhaseItem mPhaseData = NpcRelationManager.GetInstance().GetPhase(relationData.value);
        // The phase color is wrapped in brackets as an NGUI inline color tag in front of the phase
        // name.
        mRelationNameLabel.text = "[" + mPhaseData.color + "]" + mPhaseData.name;
        // Fraction of the way through the current phase: a value of 150 in a phase from 100 to 200
        // gives (150-100)/(200-100) = 0.5.
        mProgress.Value = (relationData.value - mPhaseData.rangeA) * 1.0f / (mPhaseData.rangeB - mPhaseData.rangeA);
        mHeartSprite.color = CommonTools.HexToRGB(mPhaseData.color);
    }
    public void RefreshTips(object param)
    {
        if(param == null)
        {
            return;
        }
        mCell = param as ItemCell;
        mTipsPanel.SetActive(true);
        // Prefix from language string 26911, followed by the NPC's name.
        mNpcNameLabel.text = ManualLangCommon.GetString(26911, true) + mNpc.Name;
        mDesLabel.text = mCell.data.name + "\n" + mCell.data.desc;
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        mCountLabel.text = mCell.count.ToString();
        // Each new tips item starts at quantity 1, both in the input and in mNum.
        mInput.value = "1";
        mNum = 1;
    }
    public void CloseTips()
    {
        mTipsPanel.SetActive(false);
    }
    public void HandleRoleBagUpdateEvt()
    {
        // The grid is rebuilt without resetting the scroll or auto-selecting.
        UpdateContain(false);
		if(!mTipsPanel.activeSelf) return;
        // The tips item is looked up again by goods id; if it is no longer in the bag, the tips
        // panel closes.
        ItemCell data = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(mCell.data.goodsId);
        mCell = data;
        if(mCell == null || mCell.data == null)
        {
            mTipsPanel.SetActive(false);
            return;
        }
        mCountLabel.text = mCell.count.ToString();
    }
    public void UpdateContain(bool isScroll)
    {
        UIScrollView mScroll = mContain.container.transform.parent.GetComponent<UIScrollView>();
		UIPanel panel = mScroll.GetComponent<UIPanel>();
		// The gift list is fetched from the manager only when the cache is null or empty.
		if(mList == null || mList.Count <= 0)
        {
			mList = new List<ProtoGoodsCommon.GoodsLiteItem>();
			mList = NpcRelationManager.GetInstance().GetGiftList(mNpc.relationShipID);
		}
        List<ItemCell> list0 = new List<ItemCell>();
		List<ItemCell> list1 = new List<ItemCell>();
        for (int i = 0;i < mList.Count; i ++)  
        {
			ItemCell cell = CommonTools.GetItemCellForLite(mList[i]);
			// The count comes from the player's bag, not from the gift list entry.
			cell.count = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(cell.data.goodsId);
			if(cell.count >= 1)
			{
				list0.Add(cell);
			}
			else
			{
				list1.Add(cell);
			}
        }
        // Final order is owned goods by ascending quality, then unowned goods by ascending
        // quality. For example, owned qualities 3 and 1 plus unowned 2 show as 1, 3, 2.
        List<ItemCell> list2 = new List<ItemCell>();
        if(list0.Count > 0)
        {
			list0.Sort(CompareQuality);
			list2.AddRange(list0);
        }
        if(list1.Count > 0)
        {
			list1.Sort(CompareQuality);
			list2.AddRange(list1);
        }

		mNoGoods.SetActive(false);
		mContain.SetContents(list2.ToArray());
		mContain.container.Reposition();
        
		if(mContain.container.Count > 0)
		{
			// The model panel moves to x -440 when the grid has entries and to -220 when it is
			// empty; y and z are kept.
			mModelPanel.transform.localPosition = new Vector3(-440, mModelPanel.transform.localPosition.y, mModelPanel.transform.localPosition.z);
		}
		else
		{
			mModelPanel.transform.localPosition = new Vector3(-220, mModelPanel.transform.localPosition.y, mModelPanel.transform.localPosition.z);
		}
		if(isScroll)
        {
			// Scrolls back to the start and auto-selects the first cell only if it is owned.
			// Because owned goods sort first, no selection means nothing in the list is owned.
			mScroll.SetDragAmount(0f, 0f, false);
			if(mContain.container.Count > 0)
			{
                GoodsTemplate template = mContain.container.GetItem(0) as GoodsTemplate;
                if (template.mCell.count > 0)
                {
				    template.OnClickSelect();
                }
			}					
		}
    }
    /// <summary>
    /// Orders by ascending qualityType. Equal qualities compare as 0, and List.Sort keeps no fixed
    /// order between them.
    /// </summary>
    public int CompareQuality(ItemCell a, ItemCell b)
    {
        if (a.data.qualityType > b.data.qualityType)
        {
            return 1;
        }
        else if (a.data.qualityType < b.data.qualityType)
        {
            return -1;
        }
        return 0;
    }
	private void Load3DCharacter(XBActor actor)
    {
        SpriteProtoData mSpriteProtoData = SpriteProtoData.Create(actor);
        // Reset on each load. A non-NPC keeps 1.5; an NPC uses npcTalkRate * 1.25, so an
        // npcTalkRate of 2 gives 2.5. mHeight raises the model by npcTalkHeight.
        mTalkNpcRate = 1.5f;
        int mHeight = 0;
        if(actor is XBNpc)
        {
            mTalkNpcRate = (actor as XBNpc).npcTalkRate * 1.25f;
            mHeight = (actor as XBNpc).npcTalkHeight;
        }
        if (mPrviewMode == null)
        {
            // The model is created once and reused; its callback runs when loading finishes.
            mPrviewMode = new Model();
            mPrviewMode.OnLoadReadyInvoke = On3DModelLoadReady;
        }
        mPrviewMode.ChangeView(mSpriteProtoData.bipResName, mSpriteProtoData.bodypartDic);
        // If the transform already exists, the model is parented under the texture, put on layer
        // 19, moved 550 forward and turned 180 degrees. The scaling is then applied at once
        // instead of waiting for the callback.
        if (mPrviewMode.transform != null)
        {

            mPrviewMode.transform.parent = mModelTexture.transform;
            NGUITools.SetLayer(mPrviewMode.transform.gameObject, 19);
            mPrviewMode.transform.localPosition = Vector3.forward * 550 + Vector3.up * mHeight;
            mPrviewMode.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            mPrviewMode.transform.localScale = Vector3.one;
            On3DModelLoadReady();
        }
    }

    /// <summary>
    /// 3DM加载完成
    /// </summary>
    private void On3DModelLoadReady()
    {
        mPrviewMode.AnimReset();     
        // Children are scaled to 333 times the rate, so a rate of 2.5 gives 832.5, while the root
        // stays at 1. A rate of 0 skips both the scaling and the particle recalculation.
        if(mTalkNpcRate != 0)
        {
            mPrviewMode.transform.localScale = Vector3.one;
            
            foreach(Transform trans in mPrviewMode.transform)
            {
                trans.localScale = Vector3.one*333*mTalkNpcRate;
            }
            // Particle effects are recalculated after the scale change.
            ParticleEffectComp comp = SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(mPrviewMode.transform.gameObject);
            comp.RecaculateAll();
        }
    }
    public void PlayerGuideEvent()
	{
        // The close button is registered as a guide target only while guide 10031, step 1 is open.
        if(PlayerGuideManager.GetInstance().GuideIsOpen(10031,1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, OnClickClose,10031, 1);
        }  
    }

}
