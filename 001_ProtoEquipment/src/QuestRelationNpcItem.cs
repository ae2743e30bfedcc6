/*
 * Shows one row in a list of related NPCs, with name, quality frame, icon, colored heart and
 * intimacy. Its button opens a confirmation and then sends an accept request carrying the row's
 * id. Widgets are captured by object name during assembly, and SetContentImpl fills them from the
 * row data. OnBtnClick reads that same stored data, so a click before any content is set does
 * nothing.
 */
using UnityEngine;

public class QuestRelationNpcItem : ASUIItemBase
{
    private UILabel mName;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UISprite mHeart;
    private UILabel mLevel;
    private GameObject mBtn;
    private UILabel mBtnLabel;
    private UISprite mGroup;

    private ProtoQuest.QuestRelationNpcItem mNpcRelatinItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                this.mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Quality":
                this.mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Heart":
                this.mHeart = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Level":
                this.mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Btn":
                this.mBtn = widget.widgetGo;
                // The handler is attached once at assembly and reads the stored data when clicked,
                // so it always acts on the latest content.
                UIEventListener.Get(this.mBtn).onClick = OnBtnClick;
                break;
            case "BtnLabel":
                this.mBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Group":
                this.mGroup = widget.widgetGo.GetComponent<UISprite>();
                // When SDKConnecterRoot.sIsSea is set, the group sprite is disabled, although
                // SetContentImpl still assigns its sprite name.
                if (SDKConnecterRoot.sIsSea)
                {
                    mGroup.enabled = false;
                }
                break;
                
        }
    }


    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        mNpcRelatinItem = content as ProtoQuest.QuestRelationNpcItem;
        // Prefixes intimacy with the item's color as an NGUI color tag; for example, color
        // "ff0000" with intimacy 12 gives "[ff0000]12".
        this.mLevel.text = string.Format("[{0}]{1}", mNpcRelatinItem.color, mNpcRelatinItem.intimacy);
        this.mIcon.IconID = mNpcRelatinItem.icon;
        CommonTools.SetQuality(mQuality, mNpcRelatinItem.quality);
        this.mHeart.color = NGUIText.ParseColor(mNpcRelatinItem.color);
        // Zero or negative intimacy greys out the icon, the button and the name ([808080] matches
        // 128/255). A click then shows a short message instead of the dialog.
        if (mNpcRelatinItem.intimacy <= 0)
        {
            mIcon.UISprite.color = new Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
            mBtn.GetComponent<UISprite>().GraySprite(true);
            mName.text = "[808080]" + mNpcRelatinItem.name;
        }
        else
        {
            mIcon.UISprite.color = new Color(1.0f,1.0f,1.0f);
            mBtn.GetComponent<UISprite>().GraySprite(false);
            mName.text = CommonTools.GetColorByQuality(mNpcRelatinItem.quality) + mNpcRelatinItem.name;
        }
        mGroup.spriteName = CommonTools.GetFellowTribeIcon(mNpcRelatinItem.tribeId);
    }

    private void OnBtnClick(GameObject pObj)
    {
        if(mNpcRelatinItem == null)
        {
            return;
        }
        if (mNpcRelatinItem.intimacy > 0)
        {
            // At the maximum-time flag, a 3-second message replaces the confirmation dialog.
            if (mNpcRelatinItem.reachMaxTime)
            { 
                AlertHelper.Text(ManualLangCommon.GetString(240006), 3.0f);
                return;
            }
            AlertHelper.InitAlert(null);
            AlertHelper.SetAlertTitle(string.Empty);
            AlertHelper.SetAlertContent(string.Format(ManualLangCommon.GetString(58037), mNpcRelatinItem.name));
            // The request is built inside the positive callback, so it uses the row data at
            // confirm time, not at the time the dialog opened.
            AlertHelper.SetAlertButtonPositive(ManualLangCommon.GetString(12004), (o) =>
			{
                ProtoQuest.C0586_QuestRelationAcceptReqMessage tmpMsg = new ProtoQuest.C0586_QuestRelationAcceptReqMessage();
                tmpMsg.id = mNpcRelatinItem.id;
                var msg = GameServerHelper.GetInstance().GetMessage(586);
                msg.SetData(tmpMsg);
                GameServerHelper.GetInstance().SendMessage(msg);
			});
            AlertHelper.SetAlertButtonNegative(ManualLangCommon.GetString(12005), null);
            AlertHelper.ShowAlert();
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(26914), 3.0f);
        }
    }
}
