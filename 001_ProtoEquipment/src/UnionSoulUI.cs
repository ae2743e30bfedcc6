/*
 * In-battle screen opened with a C1302_GuildTowerInfoNotifyMessage, which it keeps for later
 * refreshes. OnStart sets the hint, empties the ranking list and opens the role-head countdown
 * with the remaining time. Ranking rows arrive later through the module's command 10, which calls
 * RefreshLeft. Unity's per-frame Update calls RefreshTop every fifth frame. RefreshTop looks up
 * each side's guard and two tower NPCs in the character manager and draws their hp on the green
 * (self) and red (target) panels.
 */
using UnityEngine;
using ProtoGuildTower;
using Albenor.Commons.Network;

public class UnionSoulUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private UILabel mHintLabel;
    private GameObject mGreen;
    private GameObject mRed;
    /// <summary>
    /// RefreshTop reads this without a null check, so OnStart must set it before Update first
    /// reaches a fifth frame.
    /// </summary>
    private C1302_GuildTowerInfoNotifyMessage mMsg1302;

    /// <summary>
    /// Counts frames from 1 to 5 and is reset to 0 after each refresh.
    /// </summary>
    private int mUpdateCount;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "Contain":
            mContain = widget as ContainerWidget;
            UnionSoulTemplate template = Module.LoadGameObject("UnionSoulTemplate").EnsureComponent<UnionSoulTemplate>();
            template._moduleId = Module.ModuleID;
            mContain.SetPrefab(template);
            break;
        case "Hint":
            mHintLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Green":
            mGreen = widget.widgetGo;
            break;
        case "Red":
            mRed = widget.widgetGo;
            break;
        }

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        
    }

    public override string DefaultLayer
    {
        get { return "under_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
    public override void OnStart(object param)
    {
        mMsg1302 = param as C1302_GuildTowerInfoNotifyMessage;
        mHintLabel.text = mMsg1302.rankDesc;
        RefreshLeft(null);
        // Opens the role head's countdown screen with the remaining time.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.CountDown,
            mMsg1302.remainTime);
        // Resetting here means the first refresh comes five frames after the screen starts.
        mUpdateCount = 0;
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param)
    {
    }

    public void Update()
    {
        mUpdateCount++;
        // Counts 1 to 4 return early. At 5 the panels refresh and the counter goes back to 0, so
        // it never grows past 5.
        if (mUpdateCount%5 != 0) {
            return;
        }
        RefreshTop();
        mUpdateCount = 0;
    }
    #region 刷新

    public void RefreshTop()
    {
        RefreshData(mGreen, mMsg1302.selfNpcItem,true);
        RefreshData(mRed, mMsg1302.targetNpcItem,false);
    }

    public void RefreshData(GameObject panel, GuildTowerNpcItem data,bool isGreen)
    {
        if (panel == null || data == null) {
            return;
        }
        // The message supplies only NPC ids; hp is read live from the actors found by sprite id on
        // each refresh.
        XBActorCharacter actor = XBCharacterManager.GetInstance().FindNpcBySpriteId(data.guardNpcId,XBActorType.Monster);
        UIProgressBar progressBar = panel.transform.Find("Hp").GetComponent<UIProgressBar>();
        UILabel hpLabel = progressBar.transform.Find("Value").GetComponent<UILabel>();
        UILabel nameLabel = progressBar.transform.Find("Name").GetComponent<UILabel>();
        // If the guard cannot be found, its bar is emptied and both labels are cleared.
        if (actor == null) {
            progressBar.value = 0;
            hpLabel.text = string.Empty;
            nameLabel.text = string.Empty;
        } else {
            // Float division; for example, 750 of 1000 hp gives a bar value of 0.75 and the label
            // "750/1000".
            progressBar.value = actor.ActorModel.CurHp*1.0f/actor.ActorModel.MaxHp;
            hpLabel.text = string.Format("{0}/{1}", actor.ActorModel.CurHp, actor.ActorModel.MaxHp);
            // The self panel gets the Blue colour constant and string 27428; the target panel gets
            // Red and string 27429.
            nameLabel.text = (isGreen ? CommonTools.Blue : CommonTools.Red) + ManualLangCommon.GetString(isGreen ? 27428 : 27429);
        }

        XBActorCharacter tower = XBCharacterManager.GetInstance().FindNpcBySpriteId(data.upNpcId,XBActorType.Monster);
        UIProgressBar tower1 = panel.transform.Find("Tower1").GetComponent<UIProgressBar>();
        GameObject deadTower1 = tower1.transform.Find("Dead").gameObject;
        // A tower that cannot be found is drawn empty and marked dead, the same as one at 0 hp or
        // below.
        if (tower == null) {
            tower1.value = 0;
            deadTower1.SetActive(true);
        } else {
            tower1.value = tower.ActorModel.CurHp*1.0f/tower.ActorModel.MaxHp;
            deadTower1.SetActive(tower.ActorModel.CurHp <= 0);
        }

        XBActorCharacter tower2 = XBCharacterManager.GetInstance().FindNpcBySpriteId(data.downNpcId, XBActorType.Monster);
        // tower1 and deadTower1 are reused for the Tower2 widgets.
        tower1 = panel.transform.Find("Tower2").GetComponent<UIProgressBar>();
        deadTower1 = tower1.transform.Find("Dead").gameObject;
        if (tower2 == null) {
            tower1.value = 0;
            deadTower1.SetActive(true);
        } else {
            tower1.value = tower2.ActorModel.CurHp*1.0f/tower2.ActorModel.MaxHp;
            deadTower1.SetActive(tower2.ActorModel.CurHp <= 0);
        }
    }
    public void RefreshLeft(object param)
    {
        // A null param, as passed from OnStart, empties the list. Any other param is cast to
        // C1303_GuildTowerRankNotifyMessage, and its items become the rows.
        if (param == null) {
            mContain.container.Clear();
            return;
        }
        C1303_GuildTowerRankNotifyMessage msg = param as C1303_GuildTowerRankNotifyMessage;
        mContain.SetContents(msg.items.ToArray());
        mContain.container.Reposition();
    }
    #endregion

    public void OnClickView()
    {
        
    }
}
