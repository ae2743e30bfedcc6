/*
 * A panel for using a treasure item whose goods ID arrives as the open parameter. refresh finds
 * the bag items with that ID, shows the quality, icon, and colored name with count, and keeps the
 * item's secondType; if none are left it closes with an alert. AddNewBehaviour then either shows
 * the default state with an effect and waits for joystick movement, or goes straight to the
 * continue state when secondType is above zero. Clicking continue sends a use message unless a
 * treasure path search is running. Bag updates refresh or close the panel, and closing removes the
 * handlers, stops the effect and sound, and closes the get-item-method UI.
 */
using System.Collections.Generic;
using LormeZa.Move;
using UnityEngine;

public class TreasureUI : ASteinUIBase
{
    UISprite mQuality;
    UIIcon mIcon;
    UILabel mName;
    UILabel mNum;

    int mTreasureID;
    ItemCell mGoods;

    GameObject mDefaultStateObj;
    GameObject mContinueStateObj;
    GameObject mPositioningStateObj;
    GameObject mtreasureNameObj;
    GameObject mCloseBtn;

    ParticleEffectProxy effect_001;
    ParticleEffectProxy effect_002;

    /// <summary>
    /// Holds the item's secondType from refresh. A value above zero skips the default state and the
    /// career sound.
    /// </summary>
    int secQualityType = 0;


    SteinTimer time01;
    private static Dictionary<string, int> widgetIds;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "quality":
                mQuality = ((SUISpriteWidget)widget).sprite;
                break;

            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "name":
                mName = ((SUILableWidget)widget).lable;
                break;

            case "num":
                mNum = ((SUILableWidget)widget).lable;
                break;

            case "default":
                mDefaultStateObj = widget.widgetGo;
                break;

            case "continue":
                mContinueStateObj = widget.widgetGo;
                // The continue node is switched on at assembly; AddNewBehaviour and the state
                // methods decide what else is shown around it.
                mContinueStateObj.gameObject.SetActive(true);
                UIEventListener.Get(widget.widgetGo).onClick = ContinueStateOnClick;
                break;

            case "positioning":
                mPositioningStateObj = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = PositionStateOnClick;
                break;

            case "treasureObj":
                mtreasureNameObj = widget.widgetGo;   
                break;

            case "Close":
                mCloseBtn = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Runs the continue-click logic and then switches to the continue state; OnTreasureArrived
    /// routes here with a null object.
    /// </summary>
    private void PositionStateOnClick(GameObject go)
    {
        ContinueStateOnClick(null);
        ContinueState();
    }

    /// <summary>
    /// Plays the effect on the player's character view. The countdown timer is created and
    /// subscribed only once, then restarted on each call. When it reports TimeEnded,
    /// HandleOnSteinTimerEvent terminates the effect.
    /// </summary>
    private void PlayPositionEffect()
    {
        effect_002 = new ParticleEffectProxy(RoleCharacter.GetInstance().CharacterView.gameObject);
        effect_002.SetScale(1.0f);
        effect_002.Play("23227", false);

        if (time01 == null)
        {
            time01 = SteinTimer.GenerateCountDownTimer();
            time01.OnSteinTimerEvent += HandleOnSteinTimerEvent;
        }

        time01.StartTimer(4, 0);
    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimeEnded && effect_002 != null)
        {
            effect_002.Terminate();
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
			return "Main";
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        // An unboxing cast, so param must be a boxed int goods ID.
        mTreasureID = (int)param;
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // refresh runs before AddNewBehaviour so secQualityType matches the current item. The bag
        // update handler added last is removed in OnCloseComplete.
        refresh();
        AddNewBehaviour(secQualityType);
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += OnBagClearInvoke;
    }

    void AddNewBehaviour(int quality)
    {
        // Nothing happens if assembly did not bind the default node.
        if (mDefaultStateObj == null)
        {
            return;
        }

        if (secQualityType > 0)
        {
            ContinueState();
            return;
        }

        mtreasureNameObj.SetActive(false);
        mCloseBtn.SetActive(false);
        mDefaultStateObj.SetActive(true);
        mPositioningStateObj.SetActive(false);

        if (effect_001 == null)
        {
            effect_001 = new ParticleEffectProxy(mDefaultStateObj);
            effect_001.SetAttachToPanel(true);  
            effect_001.Play("23433",false);
        }


        // Removing before adding keeps a single subscription when OnBagClearInvoke calls this
        // again.
        RoleCharacter.GetInstance().TpMoveController.playerMoveByDir -= OnContinueState;
        RoleCharacter.GetInstance().TpMoveController.playerMoveByDir += OnContinueState;
    }

    /// <summary>
    /// Only joystick-driven movement moves the panel to the continue state.
    /// </summary>
    public void OnContinueState(bool isJoyStick)
    {
        if (isJoyStick == false)
        {
            return;
        }
        ContinueState();
    }

    public void ContinueState()
    {
        mtreasureNameObj.SetActive(true);
        mCloseBtn.SetActive(true);
        mDefaultStateObj.SetActive(false);
        mPositioningStateObj.SetActive(false);

        if (effect_001 != null)
        {
            effect_001.Stop();
        }
    }

    public void OnTreasureArrived()
    {
        PositionStateOnClick(null);
    }

    /// <summary>
    /// On the same map, the name, close and default nodes are shown; on another map all four nodes
    /// are hidden. The positioning node is hidden either way, and PlaySound runs after.
    /// </summary>
    public void OnDefaultState(bool isTheSameMap)
    {
        if (isTheSameMap)
        {
            mtreasureNameObj.SetActive(true);
            mCloseBtn.SetActive(true);
            mDefaultStateObj.SetActive(true);
            mPositioningStateObj.SetActive(false);
        }
        else
        {
            mtreasureNameObj.SetActive(false);
            mCloseBtn.SetActive(false);
            mDefaultStateObj.SetActive(false);
            mPositioningStateObj.SetActive(false);
        }

        PlaySound();
    }

    void PlaySound()
    {
        // The sound plays only when the module flag says the treasure is on the same map and
        // secondType is 0 or less. Careers 0 to 3 map to their own resource IDs, and any other
        // career passes 0.
        if ((base.Module as RoleHeadModule).mTreasureSameMap)//同一场景
        {
            if (secQualityType > 0)
            {
                return;
            }

            int resId = 0;
            switch (RoleCharacter.GetInstance().RolePlayer.Career)
            {
                case 0:
                    resId = 807;
                    break;
                case 1:
                    resId = 805;
                    break;
                case 2:
                    resId = 801;
                    break;
                case 3:
                    resId = 803;
                    break;
            }
            AudioManager.GetInstance().PlayNpcSound(resId);
        }
        else//不同场景
        {
            return;
        }
    }

    public override void OnStop(object param = null)
    {

    }

    public void OnClickClose()
    {
        // The player's path movement is stopped before the panel closes.
        RoleCharacter.GetInstance().StopPathMove();
        SelfClose();
    }

    public void ContinueStateOnClick(GameObject go)
    {
        // With no cached item, refresh never found one in the bag, so the panel simply closes.
        if (mGoods == null)
        {
            SelfClose();
            return;
        }

        // While the treasure path search is running, the click is ignored instead of sending
        // another use message.
        if ((RoleCharacter.GetInstance().MoveController as SteinTPMoveController).IsTreasureFindPath())
        {
            return; 
        }

        // Sends a use message for the cached item's instance ID.
        RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(1, mGoods.instanceId);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().TpMoveController.playerMoveByDir -= OnContinueState;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= OnBagClearInvoke;
        if (effect_002 != null)
        {
            effect_002.Terminate();
        }

        // Stops the career sound that PlaySound may have started.
        AudioManager.GetInstance().CombatAudioManager.StopNpcSound();

        base.Module.CloseUI(XBModuleDefine.DefineRoleHead.GetItemMethod);
    }

    public void refresh(object param = null)
    {
        // With a param, refresh only proceeds when it equals the treasure ID: with mTreasureID
        // 5001, an event of 5001 continues and 5002 returns.
        if (param != null)
        {
            int evt = (int)param;
            if (evt != mTreasureID)
            {
                return;
            }
        }

        List<ItemCell> goodItems = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListById(mTreasureID);
        if (goodItems == null || goodItems.Count <= 0)
        {
            SelfClose();
            // The alert formats string 279 with the name label's current text, which is the last
            // name shown.
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(279), mName.text), 3f);
            return;
        }
        // The first matching cell supplies the quality, icon and instance used for sending, while
        // the count comes from GetItemNumByGoodsId across all matches.
        mGoods = goodItems[0];

        int qT = mGoods.data.qualityType;
        CommonTools.SetQuality(mQuality, qT);
        
        mIcon.IconID = mGoods.data.imageId;

        int num = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mTreasureID);
        mName.text = CommonTools.GetColorByQuality(qT) + mGoods.data.name + " x" + num.ToString();

        secQualityType = mGoods.data.secondType;
    }

    /// <summary>
    /// Runs on every bag update: it closes the panel when no matching item remains, otherwise it
    /// refreshes and reapplies the state for the current secondType.
    /// </summary>
    private void OnBagClearInvoke()
    {
        List<ItemCell> goodItems = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListById(mTreasureID);
        if (goodItems == null || goodItems.Count <= 0)
        {
            SelfClose();
            return;
        }

        refresh();
        AddNewBehaviour(secQualityType);
    }
}
