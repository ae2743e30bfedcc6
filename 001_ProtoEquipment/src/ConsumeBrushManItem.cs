/*
 * Drives one list cell that shows a consumable item, used for star-rising slots, sacrifice and
 * selecting an item to possess, and handles taps and long presses on it. OnPostWidgetAssemble
 * caches widgets by their game object names. SetContentImpl fills them from a RiseStarConsumeData
 * and hooks the press handler. ClickItem either edits the shared BrushManDataManager lists or
 * sends request 425, depending on useType. A press held for one second makes Update send LongPress
 * repeatedly, and LongPress opens the tip UI for this item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoIcecept;

public class ConsumeBrushManItem : ASUIItemBase
{
    private UIIcon mIconSprite;
    private UISprite mStateSprite;
    private UISprite mFrame;
    private UISprite typeSpt;
    private UILabel mLevelLabel;
    private GameObject mStarsObj;
    private GameObject mEffect;
    private UILabel starNumLbl;
    private ButtonWidget mClickObj;
    /// <summary>
    /// Data shown by this cell, set in SetContentImpl. ClickItem and LongPress read it and assume
    /// it has been set.
    /// </summary>
    public RiseStarConsumeData Consumeitem;
    /// <summary>
    /// Set by the coroutine one second after a press starts and cleared on release. While it is
    /// true, Update fires LongPress every mNumChangeSpeed seconds.
    /// </summary>
    public bool isPressAdd = false;
    public bool isPressMin = false;
    /// <summary>
    /// Interval, in seconds of Time.deltaTime, between repeated LongPress calls while the press is
    /// held.
    /// </summary>
    private float mNumChangeSpeed = 0.1f;
    /// <summary>
    /// Time gathered since the last check. Update resets it to 0 each time it reaches
    /// mNumChangeSpeed.
    /// </summary>
    private float i = 0;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.Lable:
                // Any label not named LevelLabel is taken as the star count label, so if there are
                // several, the last one assembled wins.
                if (widget.widgetGo.name == "LevelLabel")
                {
                    mLevelLabel = (widget as SUILableWidget).lable;
                }
                else
                {
                    starNumLbl = (widget as SUILableWidget).lable;
                }
                break;
            case SteinUIWidgetType.Sprite:
                if (widget.widgetGo.name == "IconSprite")
                {
                    mIconSprite = widget.widgetGo.GetComponent<UIIcon>();
                }
                else if (widget.widgetGo.name == "stateSprite")
                {
                    mStateSprite = (widget as SUISpriteWidget).sprite;
                }
                else if (widget.widgetGo.name == "FrameSprite")
                {
                    mFrame = (widget as SUISpriteWidget).sprite;
                }
                else if (widget.widgetGo.name == "typeSprite")
                {
                    typeSpt = (widget as SUISpriteWidget).sprite;
                }
                break;
            case SteinUIWidgetType.GameObject:
                if (widget.widgetGo.name == "stars")
                {
                    mStarsObj = widget.widgetGo;
                }
                else if (widget.widgetGo.name == "effect")
                {
                    mEffect = widget.widgetGo;
                }
                break;
            case SteinUIWidgetType.SimpleButton:
                // Every simple button lands here, so the last one assembled is the one whose
                // presses are watched.
                mClickObj = widget as SUIButtonWidget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // Removing the handler before adding it keeps exactly one subscription, even though
        // SetContentImpl runs again each time the cell is reused.
        UIEventListener.Get(mClickObj.widgetGo.gameObject).onPress -= OnPressAdd;
        UIEventListener.Get(mClickObj.widgetGo.gameObject).onPress += OnPressAdd;
        Consumeitem = content as RiseStarConsumeData;
        // An empty slot shows only the state sprite and a quality-0 frame. Icon, level, stars,
        // effect and type are hidden, and the star count is cleared.
        if (Consumeitem.IceceptItem == null)//没有消耗西洗人
        {
            NGUITools.SetActive(mStateSprite.gameObject, true);
            NGUITools.SetActive(mIconSprite.gameObject, false);
            NGUITools.SetActive(mLevelLabel.transform.parent.gameObject, false);//level
            NGUITools.SetActive(mStarsObj, false);
            CommonTools.SetQuality(mFrame, 0);//背景框  品质框
            mEffect.SetActive(false);//特效
            typeSpt.gameObject.SetActive(false);
            starNumLbl.text = string.Empty;
        }
        else
        {
            NGUITools.SetActive(mStateSprite.gameObject, false);
            NGUITools.SetActive(mIconSprite.gameObject, true);
            NGUITools.SetActive(mLevelLabel.transform.parent.gameObject, true);
            NGUITools.SetActive(mStarsObj, true);
            mIconSprite.IconID = Consumeitem.IceceptItem.item.iconId;
            mLevelLabel.text = Consumeitem.IceceptItem.level.ToString();//等级
            ShowStarByStarLevel(Consumeitem.IceceptItem.curStar);//星级
            CommonTools.SetQuality(mFrame, Consumeitem.IceceptItem.item.quality);//背景上的框（星）
            CommonTools.SetGoodsEffect(mEffect, Consumeitem.IceceptItem.item.effectId);
            typeSpt.gameObject.SetActive(true);
            typeSpt.spriteName = CommonTools.GetSpriteNameByType(Consumeitem.IceceptItem.item.iceceptType);
            // Graying is set both ways, so a reused cell never keeps gray left over from earlier
            // content.
            if (Consumeitem.gray)
            {
                ColorUtils.GraySprite(mIconSprite.UISprite, true);
            }
            else
            {
                ColorUtils.GraySprite(mIconSprite.UISprite, false);
            }
        }
    }

    //星级显示的控制
    private void ShowStarByStarLevel(int starLevel)
    {
        // Every star sprite is hidden first, so a reused cell shows no stars left from earlier
        // content.
        for (int i = 0; i < mStarsObj.transform.childCount; i++)
        {
            mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }
        // From 6 stars up, only the first star is shown, with a count label; for example, 7 gives
        // one star and "X7". Below 6, one sprite is shown per star; for example, 3 lights children
        // 0 to 2 and clears the label. So the stars object needs at least 5 children.
        if (starLevel >= 6)
        {
            mStarsObj.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;
            starNumLbl.text = string.Format("X{0}", starLevel);
            return;
        }
        else
        {
            for (int i = 0; i < starLevel; i++)
            {
                mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
            }
        }
        starNumLbl.text = string.Empty;
    }

    /// <summary>
    /// The action depends on useType. Sacrifice raises item event 2. A top star-rising slot is
    /// emptied. A bottom star-rising candidate moves into the first empty top slot. A bottom
    /// possession candidate is sent to the server.
    /// </summary>
    public void ClickItem()
    {
        if (Consumeitem.useType == UseType.Sacrifice)//如果是献祭
        {
            InvokeItemEvent(2);
        }
        else if (Consumeitem.useType == UseType.RiseStarCostTop )//升星的
        {
            if (Consumeitem.IceceptItem != null)
            {
                // index stays 0 when no slot holds this item's id, and the last matching slot wins
                // when several do.
                int index = 0;
                for (int i = 0; i < BrushManDataManager.GetInstance().ConsumeIceceptList.Count; i++)
                {
                    if (BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem != null
                        && BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem.id == Consumeitem.IceceptItem.id)
                    {
                        index = i;
                    }
                }
                // A new empty entry replaces the slot in the shared list through
                // MotifyIceceptListData, and event 0 tells the owner to refresh.
                RiseStarConsumeData data = new RiseStarConsumeData();
                data.IceceptItem = null;
                data.useType = UseType.RiseStarCostTop;
                BrushManDataManager.GetInstance().MotifyIceceptListData(index, data);
                InvokeItemEvent(0);
            }
        }
        else if (Consumeitem.useType == UseType.RiseStarCostBottom)//升星的*下面的
        {
            if (Consumeitem.IceceptItem != null)
            {
                // useType is changed on this same object before it is stored, so the top list
                // holds the very instance this cell shows.
                Consumeitem.useType = UseType.RiseStarCostTop;
                for (int i = 0; i < BrushManDataManager.GetInstance().ConsumeIceceptList.Count; i++)
                {
                    // The first empty slot takes the item and the method returns, so one tap fills
                    // at most one slot. If every slot is occupied, no slot changes and no event is
                    // raised.
                    if (BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem == null)
                    {
                        BrushManDataManager.GetInstance().MotifyIceceptListData(i, Consumeitem);
                        InvokeItemEvent(1);//1直接加到上面的链表里，直接刷新
                        return;
                    }
                    else if (BrushManDataManager.GetInstance().ConsumeIceceptList.FindAll(o => { return o.IceceptItem != null; }).Count == 0)
                    {
                        BrushManDataManager.GetInstance().MotifyIceceptListData(0, Consumeitem);
                        InvokeItemEvent(1);//1直接加到上面的链表里，直接刷新
                    }
                }
            }
        }
        else if (Consumeitem.useType == UseType.FushenSelectTop)
        {
        }
        else if (Consumeitem.useType == UseType.FushenSelectBottom)
        {
            // When exactly three owned items have a non-zero gridId, the selection is refused with
            // message 383 and no request is sent.
            if (BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => { return o.gridId != 0; }).Count == 3)
            {
                AlertHelper.Text(ManualLangCommon.GetString(383), 3);
                return;
            }
            // A gray candidate is ignored silently, after the three-placed check has had its
            // chance to show a message.
            if (Consumeitem.gray) return;
            //如果是重复献祭 
            if (BrushManDataManager.GetInstance().RoleIceceptItemList.Count > 0)
            {
                // If any owned item with the same iceceptId already has a non-zero gridId, message
                // 384 is shown instead of sending, so the same kind cannot be placed twice.
                List<RoleIceceptItem> roleIceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => { return o.item.iceceptId == Consumeitem.IceceptItem.item.iceceptId; });
                for (int i = 0; i < roleIceceptItem.Count; i++)
                {
                    if (roleIceceptItem[i].gridId != 0)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(384), 3);
                        return;
                    }
                }
            }
            C0425_RoleIceceptMergeReqMessage msg = new C0425_RoleIceceptMergeReqMessage();
            // This request uses type 1 and the item id and sets no gridId. The grid cell's request
            // uses type 0 and its own grid id.
            msg.type = 1;
            msg.id = Consumeitem.IceceptItem.id;//上面的id
            Albenor.Commons.Network.Notification notifyReq = GameServerHelper.GetInstance().GetMessage(425);
            notifyReq.SetData<C0425_RoleIceceptMergeReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(notifyReq);
        }
    }

    /// <summary>
    /// Checks, once every mNumChangeSpeed seconds, whether the long press is active. For example,
    /// with 0.1 this sends LongPress about ten times a second after the first held second.
    /// </summary>
    void Update()
    {
        if (i >= mNumChangeSpeed)
        {
            i = 0;
            if (isPressAdd)
            {
                // SendMessage reaches this component's private LongPress. LongPress opens the tip
                // only if it is not already open, so repeated calls do not stack tips.
                SendMessage("LongPress", gameObject, SendMessageOptions.DontRequireReceiver);
            }
        }
        i += Time.deltaTime;
    }

    void OnPressAdd(GameObject go, bool isPressed)
    {
        if (isPressed)
        {
            // The coroutine is started by name so that release can stop it by name. A press
            // shorter than one second therefore never sets isPressAdd.
            StartCoroutine("SetisPressAddTrue");
        }
        else
        {
            StopCoroutine("SetisPressAddTrue");
            isPressAdd = false;
        }
    }
    IEnumerator SetisPressAddTrue()
    {
        yield return new WaitForSeconds(1f);
        isPressAdd = true;
    }
    //长按弹出详细信息
    private void LongPress()
    {
        // The tip opens with the current Consumeitem as its parameter.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_TIP))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, XBModuleDefine.DefineBrushMan.UI_TIP, Consumeitem);
        }
    }
}
