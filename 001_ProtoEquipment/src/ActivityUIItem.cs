/*
 * Renders one activity card and handles its go-to action. Widgets are bound by name during
 * assembly. SetContentImpl fills them from an ActivityItem, or hides the panel for a null padding
 * slot. OnClickGoTo uses the stored item to open a module UI, walk to an NPC, or request activity
 * info from the server. The item's label number drives both the type caption and its background
 * colour through two lookup tables that share the keys 1 to 11.
 */
using ProtoActivity;
using UnityEngine;

public class ActivityUIItem : ASUIItemBase
{

    private GameObject mPanel;

    private UIIcon mIcon;

    public UILabel mNameLabel;

    //活跃度
    public UILabel mLivenessLabel;

    public GameObject mGoBtn;

    public UILabel mTimeLabel;

    public UILabel mLevelOpenLabel;

    private UILabel mTimeOpenLabel;

    public UISprite mTypeFlag;
	
    public UILabel mTypeName;

    public GameObject mPoint;

    private UISprite mBgSprite;

    public GameObject mMain;

    /// <summary>
    /// Null whenever the card shows an empty slot; OnClickGoTo checks it before acting.
    /// </summary>
    public ActivityItem mActivity;

    public ActivityUIItem()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "gotoBtn":
                mGoBtn = widget.widgetGo;
                break;
            case "liveness":
                mLivenessLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "curTime":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "levelOpen":
                mLevelOpenLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "timeOpen":
                mTimeOpenLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "typeSprite":
                mTypeFlag = widget.GetComponent<UISprite>();
                break;
				
            case "typeLabel":
                mTypeName = widget.GetComponent<UILabel>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "bg":
                mBgSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "main":
                mMain = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Maps label numbers 1 to 11 to localized string IDs. Any other number leaves resid at -1 and
    /// yields an empty caption.
    /// </summary>
    private string GetTypeName(int index)
    {
        int resid = -1;
        switch (index)
        {
            case 1:
                resid = 900010;
                break;
            case 2:
                resid = 900005;
                break;
            case 3:
                resid = 11003;
                break;
            case 4:
                resid = 9005;
                break;
            case 5:
                resid = 190100;
                break;
            case 6:
                resid = 73059;
                break;
            case 7:
                resid = 79002;
                break;
            case 8:
                resid = 247;
                break;
            case 9:
                resid = 30032;
                break;
            case 10:
                resid = 346;
                break;
            case 11:
                resid = 363;
                break;
        }

        if (resid > 0)
        {
			return ManualLangCommon.GetString(resid);
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Uses the same keys as GetTypeName. NGUIText.ParseColor parses the hex string, and an unknown
    /// label falls back to white.
    /// </summary>
    private string GetTypeColor(int index)
    {
        switch (index)
        {
            case 1:
                return "CE002F";
            case 2:
                return "CE8D00";
            case 3:
                return "B200CE";
            case 4:
                return "CE4000";
            case 5:
                return "1ABAEE";
            case 6:
                return "47BC0A";
            case 7:
                return "CCCC00";
            case 8:
                return "2DDFA8";
            case 9:
                return "2756F0";
            case 10:
                return "D09005";
            case 11:
                return "D1E519";
            default:
                return "FFFFFF";
        }
    }

    public override void SetContentImpl(object content)
    {

        // Null marks a padding slot from the container. The whole panel is hidden and mActivity is
        // cleared, so a click on the card does nothing.
        if (content == null)
        {
            mPanel.SetActive(false);
            mActivity = null;
            return;
        }

        mActivity = content as ActivityItem;
        mPanel.SetActive(true);
        
        mIcon.IconID = mActivity.iconId;

        mPoint.SetActive(mActivity.redDot);

        // 类型文字背景色
        mTypeFlag.color = NGUIText.ParseColor(GetTypeColor(mActivity.label));
        mTypeName.text = GetTypeName(mActivity.label);

        mNameLabel.text = mActivity.name;

        // With a time description, the card shows only that text. Without one, it shows the join
        // count label, plus a liveness label when reactiveValue is above 0; for a value of 5 that
        // label is filled from string 14901 with "+5/".
        if (!string.IsNullOrEmpty(mActivity.timeDesc))
        {
            mLevelOpenLabel.gameObject.SetActive(false);
            mLivenessLabel.gameObject.SetActive(false);
            mGoBtn.SetActive(false);
            mTimeLabel.gameObject.SetActive(false);

            mTimeOpenLabel.gameObject.SetActive(true);
            mTimeOpenLabel.text = mActivity.timeDesc;
        }
        else
        {
            mLevelOpenLabel.gameObject.SetActive(false);
            mTimeOpenLabel.gameObject.SetActive(false);

			mLivenessLabel.gameObject.SetActive(mActivity.reactiveValue > 0);
            mGoBtn.SetActive(false);
            mTimeLabel.gameObject.SetActive(true);

            if (mActivity.reactiveValue > 0)
            {
                mLivenessLabel.text = string.Format(ManualLangCommon.GetString(14901), "+" + mActivity.reactiveValue + "/");
            }
        }

        // The level label is shown again here even though both branches above hid it. It turns red
        // when the player's level is below openLevel. It sits lower (y -70.6) when a time text or
        // liveness label is also showing, and at y -39.4 otherwise.
        if (mActivity.openLevel > 0)
        {
            mLevelOpenLabel.gameObject.SetActive(true);
            mLevelOpenLabel.text = string.Format(ManualLangCommon.GetString(24401), mActivity.openLevel);

            if (mActivity.openLevel > RoleCharacter.GetInstance().Level)
            {
                mLevelOpenLabel.color = Color.red;
            }
            else
            {
                mLevelOpenLabel.color = Color.white;
            }
            
            if (!string.IsNullOrEmpty(mActivity.timeDesc) || mActivity.reactiveValue > 0)
            {
                mLevelOpenLabel.gameObject.transform.localPosition = new Vector3(29.1f, -70.6f, 0);
            }
            else
            {
                mLevelOpenLabel.gameObject.transform.localPosition = new Vector3(29.1f, -39.4f, 0);
            }
        }

        // Remaining joins are max minus current. With max 3 and current 1 the label shows "2/3" in
        // black. With current 3 or more it clamps to "0/3", and NGUI colour tags turn both the
        // name and the count red. A negative max shows "..." and zero shows nothing.
        if (mActivity.maxJoinTimes > 0)
        {
            int num = mActivity.maxJoinTimes - mActivity.curJoinTimes;

            if (num <= 0)
            {
                mNameLabel.text = "[ff0000]" + mActivity.name;
                mTimeLabel.text = "[ff0000]" + string.Format("{0}/{1}", 0, mActivity.maxJoinTimes);
            }
            else
            {
                mTimeLabel.text = "[000000]" + string.Format("{0}/{1}", num, mActivity.maxJoinTimes);
            }
        }
        else if (mActivity.maxJoinTimes < 0)
        {
            mTimeLabel.text = "...";
        }
        else
        {
            mTimeLabel.text = string.Empty;
        }
    }

    public void OnClickGoTo()
    {
        if (mActivity == null)
        {
            return;
        }

        // Type 41 opens UI index 70 of the activity module, which ActivityModule registers as
        // SDKPicIntro, and passes it the item's param.
        if (mActivity.type == 41)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 70, mActivity.param);
            return;
        }
        
        // An item with an NPC point hands navigation to the quest manager instead of asking the
        // server.
        if (mActivity.npcPoint != null)
        {
            RoleCharacter.GetInstance().RolePlayer.questManager.ProcessNpcByPoint(mActivity.npcPoint);
            return;
        }

        SendGetDailyQuestInfo(mActivity.id);
    }

	/// <summary>
	/// Builds message 4001 carrying the activity id and sends it through the shared game server
	/// helper. No reply is awaited here.
	/// </summary>
	void SendGetDailyQuestInfo(int id)
    {
        C4001_ActivityInfoReqMessage t_packet = new C4001_ActivityInfoReqMessage();
        t_packet.id = id;

        Albenor.Commons.Network.Notification sendData = GameServerHelper.GetInstance().GetMessage(4001);
        sendData.SetData(t_packet);
        GameServerHelper.GetInstance().SendMessage(sendData);
    }

}
