/*
 * Runs the heads-up display for a one-on-one arena fight. OnOpenComplete reads the opponent's role
 * id from the notify message parked in Battle1v1Data. A coroutine then shows the local player's
 * panel, waits six seconds, starts the elapsed-time counter and draws the buffs. Update polls each
 * frame until the opponent's actor exists, then fills the right panel once. HP-change handlers
 * keep both bars current, and OnStop clears the parked message, stops the timer and unhooks the
 * handlers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoArena;
using ProtoCommon;
using ProtoRole;
using Albenor;

public class Battle1v1BattleUI : ASteinUIBase {
    private GameObject mLeft;
    private GameObject mRight;
    private UILabel timeLabel;
    private ContainerWidget buffContainter;
    private GameObject buffBtn;

    /// <summary>
    /// The timer is created in OnStart. OnStop unhooks, stops and nulls it, so the next OnStart
    /// builds a fresh one.
    /// </summary>
    private SteinTimer instanceTimer;
    /// <summary>
    /// This is the count shown on the timer label. It rises by one per TIME_UPDATE event and is
    /// reset to 0 right after the timer is started.
    /// </summary>
    private int mPlayTime;

    /// <summary>
    /// Opponent role id taken from the stored 0699 message. It stays 0 when no message was stored,
    /// and it is turned into a string for actor lookups.
    /// </summary>
    private int mRighterID;
    /// <summary>
    /// Set once the opponent panel has been filled, which stops Update from polling.
    /// </summary>
    private bool mIsStart;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "LEFT":
                mLeft = widget.widgetGo;
            break;
            case "RIGHT":
                mRight = widget.widgetGo;
            break;
            case "TIMER":
                timeLabel = (widget as SUILableWidget).lable;
            break;
            case "BUFF_CONTAIN":
                buffContainter = widget as ContainerWidget;
                // Loads the small buff icon prefab and ensures it has a BuffIconItem before giving
                // it to the container as its item template.
                GameObject buffObj = Module.LoadGameObject("small_buff_item");
                BuffIconItem buffIcon = SteinGeneralUtils.EnsureComponent<BuffIconItem>(buffObj);
                buffContainter.SetPrefab(buffIcon);
            break;
            case "BUFF_BTN":
                buffBtn = widget.widgetGo;
            break;
        }
    }

    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public override void OnStart(object param = null) {
        if (instanceTimer == null) {
            instanceTimer = SteinTimer.GenerateCountDownTimer();
            instanceTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }
        // The timer label stays hidden until the coroutine's six-second wait ends.
        NGUITools.SetActive(timeLabel.gameObject, false);
    }

    public override void OnOpenBegin() {
        // Removing before adding leaves a single subscription even if the UI is opened again
        // without OnStop in between.
        RoleCharacter.GetInstance().buffChangeEvt -= HandlebuffChangeEvt;
        RoleCharacter.GetInstance().buffChangeEvt += HandlebuffChangeEvt;
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        mRighterID = 0;
        mIsStart = false;
        // The message must be stored before this UI opens, and OnStop clears it again.
        C0699_ArenaDarkTargetDataNotifyMessage addMsg = Battle1v1Data.GetInstance().mMsg0699;
        if (addMsg != null) 
            mRighterID = addMsg.targetItem.roleId;

        StartCoroutine(UpdateInfo());
    }

    public override void OnStop(object param = null) {
        Battle1v1Data.GetInstance().mMsg0699 = null;
        if (instanceTimer != null) {
            instanceTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent;
            instanceTimer.StopTimer();
            instanceTimer = null;
        }
        RoleCharacter.GetInstance().buffChangeEvt -= HandlebuffChangeEvt;
        RoleCharacter.GetInstance().ActorModel.OnHpChange -= UpdateLeftHP;

        // This unhooking uses FindCharacter, whereas Update subscribed through GetValidActor.
        XBActorCharacter player = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mRighterID.ToString());
        if (player != null) {
            player.ActorModel.OnHpChange -= UpdateRightHP;
        }
    }

    void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray) {
        if (eventType == SteinTimerEvent.TIME_UPDATE) {
            // The code counts events rather than reading the timer's own value. After 75 events,
            // for example, the label is formatted from 75 by StringUtils.GetTimeStr.
            mPlayTime++;
            timeLabel.text = StringUtils.GetTimeStr(mPlayTime, false, false, true, true);
        }
    }

    System.Collections.IEnumerator UpdateInfo() {
        UpdateMineInfo();
        NGUITools.SetActive(mRight, false);
        // During this delay only the left panel shows, unless Update has already found the
        // opponent and reactivated the right one.
        yield return new WaitForSeconds(6);
        // mPlayTime is zeroed right after the timer starts, so the label counts from the end of
        // the wait.
        instanceTimer.StartTimer(600000, 1);
        mPlayTime = 0;
        NGUITools.SetActive(timeLabel.gameObject, true);
        RefreshBuff();
    }

    void UpdateMineInfo() {
        NGUITools.SetActive(mLeft, true);
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        refreshPlayer(mLeft, player.Name, player.Level, player.Icon, player.CurHp, player.MaxHp);
        RoleCharacter.GetInstance().ActorModel.OnHpChange -= UpdateLeftHP;
        RoleCharacter.GetInstance().ActorModel.OnHpChange += UpdateLeftHP;
    }

    /// <summary>
    /// Polls every frame until the opponent actor becomes valid, then subscribes to its HP changes
    /// and fills the panel exactly once. With mRighterID at 0, it looks up the id "0".
    /// </summary>
    public void Update() {
        if (mIsStart) {
            return;
        }

        XBActorCharacter player = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRighterID.ToString());
        if (player == null) {
            return;
        }
        mIsStart = true;

        NGUITools.SetActive(mRight, true);
        // Removing before adding avoids a double subscription on the opponent's model.
        player.ActorModel.OnHpChange -= UpdateRightHP;
        player.ActorModel.OnHpChange += UpdateRightHP;
        refreshPlayer(mRight, player.ActorModel.Name, player.ActorModel.Level, player.ActorModel.Icon, player.ActorModel.CurHp, player.ActorModel.MaxHp);
    }

    /// <summary>
    /// Does the same panel setup as Update but for a given character. The cast assumes the
    /// character is an XBActorCharacter.
    /// </summary>
    void UpdatePKInfo(ASteinCharacterBase character) {
        NGUITools.SetActive(mRight, true);
        XBActorCharacter player = character as XBActorCharacter;
        player.ActorModel.OnHpChange -= UpdateRightHP;
        player.ActorModel.OnHpChange += UpdateRightHP;
        refreshPlayer(mRight, player.ActorModel.Name, player.ActorModel.Level, player.ActorModel.Icon, player.ActorModel.CurHp, player.ActorModel.MaxHp);
    }

    /// <summary>
    /// Finds the children NAME, LEVEL_LABEL, HEAD and HP, plus HP_VALUE under HP, by name; a
    /// missing child throws. The level text comes from a localized format string. For HP, 450 of
    /// 600 sets the bar to 0.75 and the text to "450/600".
    /// </summary>
    public void refreshPlayer(GameObject item, string name, int level, int headIcon, int hp, int hpMax) {
        if (item == null) {
            return;
        }
        UILabel label = item.transform.Find("NAME").GetComponent<UILabel>();
        label.text = name;
        label = item.transform.Find("LEVEL_LABEL").GetComponent<UILabel>();
        label.text = string.Format(ManualLangCommon.GetString(24401, false), level);
        UIIcon icon = item.transform.Find("HEAD").GetComponent<UIIcon>();
        icon.IconID = headIcon;
        UIProgressBar headProgress = item.transform.Find("HP").GetComponent<UIProgressBar>();
        headProgress.value = (float)hp / (float)hpMax;
        label = headProgress.transform.Find("HP_VALUE").GetComponent<UILabel>();
        label.text = string.Format("{0}/{1}", hp, hpMax);
    }

    /// <summary>
    /// The event passes only the new hp, so the maximum is read from the local role player on each
    /// change.
    /// </summary>
    public void UpdateLeftHP(int hp) {
        if (mLeft == null) {
            return;
        }
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        UIProgressBar headProgress = mLeft.transform.Find("HP").GetComponent<UIProgressBar>();
        headProgress.value = (float)hp / (float)player.MaxHp;
        UILabel label = headProgress.transform.Find("HP_VALUE").GetComponent<UILabel>();
        label.text = string.Format("{0}/{1}", hp, player.MaxHp);
    }

    /// <summary>
    /// The opponent is looked up again on every change. If it is gone, the bar is emptied and the
    /// text cleared instead of dividing by an unknown maximum.
    /// </summary>
    public void UpdateRightHP(int hp) {
        if (mRight == null) {
            return;
        }
        XBActorCharacter player = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mRighterID.ToString());
        UIProgressBar headProgress = mRight.transform.Find("HP").GetComponent<UIProgressBar>();
        UILabel label = headProgress.transform.Find("HP_VALUE").GetComponent<UILabel>();

        if (player == null) {
            headProgress.value = 0;
            label.text = string.Empty;
            return;
        }
        headProgress.value = (float)hp / (float)player.ActorModel.MaxHp;
        label.text = string.Format("{0}/{1}", hp, player.ActorModel.MaxHp);
    }

    public void HandlebuffChangeEvt(BuffChangeType type, GameBuff buff) {
        RefreshBuff();
    }

    /// <summary>
    /// Only sprite buffs with a positive icon id are listed. When none qualify, both the container
    /// and the buff button are hidden.
    /// </summary>
    public void RefreshBuff() {
        int allBuffCount = RoleCharacter.GetInstance().GetBuffCount();
        List<GameBuff> spriteBuffList = RoleCharacter.GetInstance().spriteBuffList;
        List<GameBuff> showBuffList = new List<GameBuff>();
        for (int i = 0; i < spriteBuffList.Count; i++) {
            if (spriteBuffList[i].icon > 0) {
                showBuffList.Add(spriteBuffList[i]);
            }
        }
        if (showBuffList.Count <= 0) {
            NGUITools.SetActive(buffContainter.widgetGo, false);
            NGUITools.SetActive(buffBtn, false);
        }
        else {
            NGUITools.SetActive(buffContainter.widgetGo, true);
            NGUITools.SetActive(buffBtn, true);
            buffContainter.SetContents(showBuffList.ToArray(), -1);
            buffContainter.container.Reposition();
        }
    }

    /// <summary>
    /// Builds an empty C0313 request, wraps it in message 313 from the server helper and sends it.
    /// </summary>
    public void OnClickBuff() {
        C0313_RoleBuffListReqMessage msg = new C0313_RoleBuffListReqMessage();
        var ntf = GameServerHelper.GetInstance().GetMessage(313);
        ntf.SetData<C0313_RoleBuffListReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
    }
}
