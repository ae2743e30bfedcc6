/*
 * Shows a short battle popup with three panels, one of which is made visible per call according to
 * the runtime type of the notification: a C1826 pillar capture, a C1827 NPC death or a C1828 text
 * tip. Each call restarts a 5-second timer that closes the popup, so a new hint arriving while one
 * is showing keeps it open 5 seconds longer. A parameter of any other type changes no panel but
 * still schedules the close.
 */
using UnityEngine;
using ProtoGuildBattle;


public class UnionCityFightHintUI : ASteinUIBase
{
    #region 策划特殊需求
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
    #endregion

    private GameObject mTipObj;
    private GameObject mDeadObj;
    private GameObject mPillarObj;

    private UILabel mTipLabel;
    private UILabel mDeadLabel;
    private UILabel mPillarLabel;

    private UISprite mDeadHeadSprite;
    private UISprite mPillarHeadSprite;

    public override void OnOpenBegin()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Tip":
                mTipObj = widget.widgetGo;
                break;
            case "Dead":
                mDeadObj = widget.widgetGo;
                break;
            case "Pillar":
                mPillarObj = widget.widgetGo;
                break;
            case "tipLabel":
                mTipLabel = (widget as SUILableWidget).lable;
                break;
            case "deadLabel":
                mDeadLabel = (widget as SUILableWidget).lable;
                break;
            case "pillarLabel":
                mPillarLabel = (widget as SUILableWidget).lable;
                break;
            case "deadHEAD":
                mDeadHeadSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "pillarHEAD":
                mPillarHeadSprite = (widget as SUISpriteWidget).sprite;
                break;
        }
    }


    public override void OnStart(object param = null)
    {
        ShowHint(param);
    }

    public void ShowHint(object param)
    {
        // Cancelling first keeps repeated hints from stacking pending Close calls, so the popup
        // closes 5 seconds after the latest hint.
        CancelInvoke("Close");
        Invoke("Close", 5f);

        // The types are tried in this order and the first match returns, so only one panel is
        // filled per call.
        C1826_GuildBattlePillarNotifyMessage pillarMsg = param as C1826_GuildBattlePillarNotifyMessage;
        if (pillarMsg != null)
        {
            NGUITools.SetActive(mPillarObj, true);
            NGUITools.SetActive(mDeadObj, false);
            NGUITools.SetActive(mTipObj, false);

            // Localized string 1000924 receives the guild name and then the NPC name, and iconId
            // is used directly as the sprite name.
            mPillarLabel.text = string.Format(ManualLangCommon.GetString(1000924),
                pillarMsg.item.guildName, pillarMsg.item.npcName);
            mPillarHeadSprite.spriteName = pillarMsg.iconId;
            return;
        }

        C1827_GuildBattleNpcDeathNotifyMessage deadMsg = param as C1827_GuildBattleNpcDeathNotifyMessage;
        if (deadMsg != null)
        {
            NGUITools.SetActive(mPillarObj, false);
            NGUITools.SetActive(mDeadObj, true);
            NGUITools.SetActive(mTipObj, false);

            mDeadLabel.text = string.Format(ManualLangCommon.GetString(1000925),
                deadMsg.guildName, deadMsg.npcName);
            mDeadHeadSprite.spriteName = deadMsg.iconId;
            return;
        }

        C1828_GuildBattleTipsNotifyMessage tipMsg = param as C1828_GuildBattleTipsNotifyMessage;
        if (tipMsg != null)
        {
            NGUITools.SetActive(mPillarObj, false);
            NGUITools.SetActive(mDeadObj, false);
            NGUITools.SetActive(mTipObj, true);

            mTipLabel.text = tipMsg.tips;
            return;
        }
    }

    /// <summary>
    /// Invoke reaches Close by its string name, so renaming this method would leave the timer
    /// calling nothing.
    /// </summary>
    public void Close()
    {
            SelfClose(null);
    }
}
