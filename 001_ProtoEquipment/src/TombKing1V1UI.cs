/*
 * In-fight HUD for a 1v1 bout. It shows the local player on the left and the opponent on the right
 * with live HP, plus the player's icon buffs. OnOpenComplete reads the opponent id stored by the
 * matchup screen and fills the left panel at once. Update then polls every frame until that
 * opponent's actor exists, fills the right panel and hooks its HP events. Buff and HP events keep
 * the panels current. OnStop clears the shared opponent id and removes every handler this screen
 * added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TombKing1V1UI:ASteinUIBase
{
    GameObject mLeft;
    GameObject mRight;
    UILabel mTimeLabel;
    ContainerWidget mBuffContain;
    GameObject mBuffBtn;

    /// <summary>
    /// Stopped, unsubscribed and cleared in OnStop.
    /// </summary>
    SteinTimer mTimer;
    /// <summary>
    /// Elapsed seconds, advanced by one per timer tick.
    /// </summary>
    int mPlayTime;
    /// <summary>
    /// Opponent role id copied from TombKingData when the screen opens. It is used to find the
    /// opponent's actor for the right panel.
    /// </summary>
    int mRighterID = 0;
    /// <summary>
    /// Becomes true once the opponent has been found and bound, which stops the per-frame search in
    /// Update.
    /// </summary>
    bool mIsStart;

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

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "LEFT":
                mLeft = widget.widgetGo;
                break;
            case "RIGHT":
                mRight = widget.widgetGo;
                break;
            case "TIMER":
                mTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "BUFF_CONTAIN":
                mBuffContain = widget as ContainerWidget;
                // Each buff cell is built from the "small_buff_item" object with a BuffIconItem
                // component ensured on it.
                GameObject buffGoPrefabTemp = base.Module.LoadGameObject("small_buff_item");
                BuffIconItem buffIconTemp = SteinGeneralUtils.EnsureComponent<BuffIconItem>(buffGoPrefabTemp);
                mBuffContain.SetPrefab(buffIconTemp);
                break;
            case "BUFF_BTN":
                mBuffBtn = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The play-time label starts hidden.
        NGUITools.SetActive(mTimeLabel.gameObject, false);
    }

    public override void OnOpenBegin()
    {
        // The handler is removed before it is added, so reopening the screen never attaches it
        // twice.
        RoleCharacter.GetInstance().buffChangeEvt -= this.HandlebuffChangeEvt;
        RoleCharacter.GetInstance().buffChangeEvt += this.HandlebuffChangeEvt;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Reset on every open so Update searches for the opponent again.
        mIsStart = false;
        mRighterID = TombKingData.GetInstance().mTarget1V1ID;

        StartCoroutine(UpdateInfo());
    }

    public override void OnStop(object param = null)
    {
        TombKingData.GetInstance().mTarget1V1ID = 0;
        if(mTimer!=null)
        {
            mTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent;
            mTimer.StopTimer();
            mTimer = null;
        }

        RoleCharacter.GetInstance().buffChangeEvt -= this.HandlebuffChangeEvt;

        RoleCharacter.GetInstance().ActorModel.OnHpChange -= this.UpdateLeftHP;

        XBActorCharacter character = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mRighterID.ToString());
        if(character != null)
        {
            character.ActorModel.OnHpChange -= this.UpdateRightHP;
        }
    }

    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TICK)
        {
            mPlayTime++;
            mTimeLabel.text = StringUtils.GetTimeStr((float)mPlayTime, false, false, true, true);
        }
    }

    /// <summary>
    /// The left panel is filled at once and the right panel stays hidden until Update finds the
    /// opponent. Buffs are first drawn 6 seconds later; after that, buff change events redraw them.
    /// </summary>
    IEnumerator UpdateInfo()
    {
        UpdateMineInfo();
        NGUITools.SetActive(mRight, false);
        yield return new WaitForSeconds(6.0f);

        RefreshBuff();
    }

    private void UpdateMineInfo()
    {
        NGUITools.SetActive(mLeft, true);
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        refreshPlayer(mLeft, player.Name, player.Level, player.Icon, player.CurHp, player.MaxHp);

        // The remove-then-add pattern keeps a single HP handler across reopenings. OnStop removes
        // it.
        RoleCharacter.GetInstance().ActorModel.OnHpChange -= this.UpdateLeftHP;
        RoleCharacter.GetInstance().ActorModel.OnHpChange += this.UpdateLeftHP;
    }

    /// <summary>
    /// Runs every frame until the opponent's actor is valid. It then shows the right panel, binds
    /// the actor's HP event and fills the panel once, and mIsStart makes later frames return early.
    /// If the opponent never appears, the right panel stays hidden.
    /// </summary>
    public void Update()
    {
        if(mIsStart)
        {
            return;
        }

        XBActorCharacter actor =XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRighterID.ToString());
        if(actor == null)
        {
            return;
        }

        mIsStart = true;
        NGUITools.SetActive(mRight, true);

        actor.ActorModel.OnHpChange -= this.UpdateRightHP;
        actor.ActorModel.OnHpChange += this.UpdateRightHP;

        refreshPlayer(mRight, actor.ActorModel.Name,actor.ActorModel.Level, actor.ActorModel.Icon, actor.ActorModel.CurHp, actor.ActorModel.MaxHp);
    }

    /// <summary>
    /// Shows the right panel for a given character, which must be an XBActorCharacter. It binds
    /// that character's HP changes to UpdateRightHP and fills the panel from its model.
    /// </summary>
    private void UpdatePKInfo(ASteinCharacterBase character)
    {
        NGUITools.SetActive(mRight,true);
        XBActorCharacter target = character as XBActorCharacter;

        target.ActorModel.OnHpChange -= this.UpdateRightHP;
        target.ActorModel.OnHpChange += this.UpdateRightHP;

        refreshPlayer(mRight, target.ActorModel.Name, target.ActorModel.Level, target.ActorModel.Icon, target.ActorModel.CurHp, target.ActorModel.MaxHp);
    }

    /// <summary>
    /// Fills a player panel: the name, the level with a localized suffix, the head icon id, and the
    /// HP bar with its text. For 750 of 1000 HP, the bar is 0.75 and the text reads
    /// "750/1000(75.00%)". The ratio uses float division, so an hpMax of 0 produces infinity or NaN
    /// rather than an exception.
    /// </summary>
    public void refreshPlayer(GameObject item,string name, int level, int headIcon, int hp, int hpMax)
    {
        if(item == null)
        {
            return;
        }

        UILabel label = item.transform.Find("NAME").GetComponent<UILabel>();
        label.text = name;
        label = item.transform.Find("LEVEL_LABEL").GetComponent<UILabel>();
        label.text = level.ToString()+ManualLangCommon.GetString(700005,false);

        UIIcon icon = item.transform.Find("HEAD").GetComponent<UIIcon>();
        icon.IconID = headIcon;

        UIProgressBar hpBar = item.transform.Find("HP").GetComponent<UIProgressBar>();
        float b = (float)hp / (float)hpMax;
        hpBar.value = b;
        label = hpBar.transform.Find("HP_VALUE").GetComponent<UILabel>();
        label.text = string.Format("{0}/{1}({2}%)",hp,hpMax, (b*100).ToString("F2"));
    }

    /// <summary>
    /// Updates the left HP bar from the new value against the player's current MaxHp. Unlike
    /// refreshPlayer, the text has no percentage part.
    /// </summary>
    public void UpdateLeftHP(int hp)
    {
        if(mLeft == null)
        {
            return;
        }
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        UIProgressBar hpBar = mLeft.transform.Find("HP").GetComponent<UIProgressBar>();
        hpBar.value = (float)hp / (float)player.MaxHp;
        UILabel label = hpBar.transform.Find("HP_VALUE").GetComponent<UILabel>();
        label.text = string.Format("{0}/{1}",hp, player.MaxHp);
    }

    public void UpdateRightHP(int hp)
    {
        if(mRight == null)
        {
            return;
        }
        // The opponent is looked up again on every HP change. If it is no longer found, the bar is
        // emptied and the text cleared.
        XBActorCharacter character = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mRighterID.ToString());

        UIProgressBar hpBar = mRight.transform.Find("HP").GetComponent<UIProgressBar>();
        UILabel label = hpBar.transform.Find("HP_VALUE").GetComponent<UILabel>();
        if(character == null)
        {
            hpBar.value = 0f;
            label.text = string.Empty;
            return;
        }

        hpBar.value = (float)hp / (float)character.ActorModel.MaxHp;
        label.text = string.Format("{0}/{1}", hp, character.ActorModel.MaxHp);
    }

    public void HandlebuffChangeEvt(BuffChangeType type,GameBuff buff)
    {
        RefreshBuff();
    }

    /// <summary>
    /// Shows only buffs whose icon is above zero. When none remain, the buff container and its
    /// button are hidden; otherwise the cells are rebuilt and repositioned. For example, buffs with
    /// icons 0, 12 and 30 show two cells.
    /// </summary>
    public void RefreshBuff()
    {
        int num = RoleCharacter.GetInstance().GetBuffCount();
        List<GameBuff> buffList = RoleCharacter.GetInstance().spriteBuffList;

        List<GameBuff> _filterList = new List<GameBuff>();
        for (int i = 0; i < buffList.Count; i++)
        {
            if(buffList[i].icon >0)
            {
                _filterList.Add(buffList[i]);
            }
        }

        if(_filterList.Count<=0)
        {
            NGUITools.SetActive(mBuffContain.widgetGo, false);
            NGUITools.SetActive(mBuffBtn, false);
        }
        else
        {
            NGUITools.SetActive(mBuffContain.widgetGo, true);
            NGUITools.SetActive(mBuffBtn, true);
            mBuffContain.SetContents(_filterList.ToArray());
            mBuffContain.container.Reposition();
        }
    }

    /// <summary>
    /// Sends an empty role-buff-list request under message id 313 through the game server helper.
    /// </summary>
    public void OnClickBuff()
    {
        ProtoRole.C0313_RoleBuffListReqMessage info = new ProtoRole.C0313_RoleBuffListReqMessage();
        Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(313);
        message.SetData<ProtoRole.C0313_RoleBuffListReqMessage>(info);
        GameServerHelper.GetInstance().SendMessage(message);
    }

}
