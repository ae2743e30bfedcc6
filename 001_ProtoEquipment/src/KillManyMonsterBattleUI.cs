/*
 * Shows the in-battle status panel for the monster-valley activity. OnPostWidgetAssemble caches
 * five labels and two buttons by GameObject name, and OnStart then fills them from a C1882 status
 * response passed as the open parameter. OnStart writes to each cached field, so the widget pass
 * has to run first. The two buttons send requests with no fields set, and nothing in this class
 * waits for a reply.
 */
using LormeZa;
using UnityEngine;

public class KillManyMonsterBattleUI : ASteinUIBase
{
    private UILabel mLeftMonsterTip;
    private UILabel mKilledMonsterTip;
    private UILabel mRewardTip;
    private UILabel mBossTip;
    private UILabel mName;

    private GameObject mCall;
    private GameObject mGotoBoss;

    /// <summary>
    /// Runs once per assembled widget. The widget's GameObject name picks the field to fill, and
    /// names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tip1":
                mLeftMonsterTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tip2":
                mKilledMonsterTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tip3":
                mRewardTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tip4":
                mBossTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Call":
                mCall = widget.widgetGo;
                // A click sends a guild summon request. The message is fetched by id 1725 and its
                // payload type carries the same number, so the two must change together.
                UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                {
                    ProtoGuild.C1725_GuildSummonMembersReqMessage req = new ProtoGuild.C1725_GuildSummonMembersReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1725);
                    msg.SetData<ProtoGuild.C1725_GuildSummonMembersReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
            case "GoToBoss":
                mGotoBoss = widget.widgetGo;
                // Same pattern with id 1883 and the go-to-boss request type.
                UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                {
                    ProtoMonsterValley.C1883_MonsterValleyGoToBossReqMessage req = new ProtoMonsterValley.C1883_MonsterValleyGoToBossReqMessage();
                    var msg = GameServerHelper.GetInstance().GetMessage(1883);
                    msg.SetData<ProtoMonsterValley.C1883_MonsterValleyGoToBossReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(msg);
                };
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// The framework uses these two values to place the panel. This one sits on "under_main", while
    /// the monster-valley entry panel uses "main".
    /// </summary>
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

    public override void OnStart(object param)
    {
        // The parameter must be a C1882 status response. A bossStatus of 1 shows the boss tip and
        // the go-to-boss button. A bossStatus of 0 shows the live and killed monster counts. Any
        // other value hides all four.
        var msg = param as ProtoMonsterValley.C1882_MonsterValleyStatusRespMessage;
        mName.text = SteinSceneManager.GetInstance().CurSceneName;
        bool isBoss = msg.bossStatus == 1;
        bool isMonster = msg.bossStatus == 0;

        mBossTip.gameObject.SetActive(isBoss);
        mGotoBoss.gameObject.SetActive(isBoss);
        mLeftMonsterTip.gameObject.SetActive(isMonster);
        mKilledMonsterTip.gameObject.SetActive(isMonster);
        // Texts are set even on hidden labels, so only visibility changes between states.
        mLeftMonsterTip.text = string.Format(ManualLangCommon.GetString(1001045), msg.liveMonster);
        mKilledMonsterTip.text = string.Format(ManualLangCommon.GetString(1001046), msg.deathMonster);
        // Three arguments are passed to the format string: a color tag, then num and maxNum. The
        // tag is empty when num is above 0 and red when num is 0 or less. For example, num 0 with
        // maxNum 3 passes "[ff0000]", 0, 3.
        mRewardTip.text = string.Format(ManualLangCommon.GetString(1001047), msg.roleInfo.num > 0 ? string.Empty : "[ff0000]", msg.roleInfo.num, msg.roleInfo.maxNum);

        // The summon button shows only when the role's guild string is non-empty.
        if (string.IsNullOrEmpty(RoleCharacter.GetInstance().RolePlayer.getRoleGuild))
        {
            mCall.gameObject.SetActive(false);
        }
        else
        {
            mCall.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 界面打开之前  一般界面的动画将会在这里播放
    /// </summary>
    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// 界面打开完成  
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    /// <summary>
    /// 关闭界面完成
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param)
    {

    }
}
