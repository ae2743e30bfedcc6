/*
 * A panel for choosing the PK mode, with four toggles for modes 1 to 4. The current mode is read
 * from the player on open and from the player's change event afterwards. Each refresh checks one
 * matching toggle and rewrites the description and evil value text. Checking a toggle sends
 * message 311 unless that mode is already current or the scene has its own PK type. curType is
 * updated at once, before any reply.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoRole;
 

public class PKTypeSelectUI : ASteinUIBase
{
    private const int PEACE_TYPE = 1;
    private const int UNION_TYPE = 2;
    private const int TEAM_TYPE = 3;
    private const int KILL_TYPE = 4;
    /// <summary>
    /// The base key for localized text. The key itself is the evil value format string, and the key
    /// plus a mode is that mode's description; mode 3, for example, reads key 170003.
    /// </summary>
    private const int LANG_DES = 170000;

    private UILabel curEvilValueLabel;
    private UILabel desc;

    private UIToggle teamType, peaceType, unionType, killType;
    /// <summary>
    /// Stays -1 until the player's mode is read, so it matches no toggle.
    /// </summary>
    private int curType =  -1;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.ZOOM; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.TOGGLE:
                {
                    SUIToggleWidget swidget = widget as SUIToggleWidget;
                    switch (widget.widgetGo.name)
                    {
                        case "team": teamType = swidget.toggle; break;
                        case "peace": peaceType = swidget.toggle; break;
                        case "union": unionType = swidget.toggle; break;
                        case "kill": killType = swidget.toggle; break;
                    }

                    break;
                }
            case  SteinUIWidgetType.LABLE:
                {
                    SUILableWidget swidget = widget as SUILableWidget;
                    switch (widget.widgetGo.name)
                    {
                        case "cur_hatred": curEvilValueLabel = swidget.lable; break;
                        case "type_desc": desc = swidget.lable; break;
                    }

                    break;
                }
        }
    }

    #region 重载

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    { 
        // After this, the toggles refresh whenever the player's PK mode changes.
        RoleCharacter.GetInstance().RolePlayer.PkTypeChangeEvt += PkTypeChangeEvt;
    }

    private void PkTypeChangeEvt(int curValue)
    {
        curType = curValue;
        ChangePkType();
    }

    public override void OnOpenBegin()
    {
        curType = RoleCharacter.GetInstance().RolePlayer.PkType;
        ChangePkType();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
         
    }
    
    #endregion

    #region 选择按钮

    public void OnTeamTypeSelect(bool state)
    {
        OnSelect(teamType.gameObject, state, TEAM_TYPE);
    }

    public void OnPeaceTypeSelect(bool state)
    {
        OnSelect(peaceType.gameObject, state, PEACE_TYPE);
    }

    public void OnUnionTypeSelect(bool state)
    {
        OnSelect(unionType.gameObject, state, UNION_TYPE);
    }

    public void OnKillTypeSelect(bool state)
    {
        OnSelect(killType.gameObject, state, KILL_TYPE);
    }

    private void OnSelect(GameObject obj, bool state, int type)
    {
        // Toggles also report being switched off; only the toggle switched on leads to a
        // selection.
        if (state)
        {
            Select(type);
        }
    }

    private void Select(int type)
    {
        // This check also stops a second request when ChangePkType sets a toggle and that fires
        // this callback, because curType already equals that mode.
        if (type == curType)
        {
            return;
        }
        int curState = SteinSceneManager.GetInstance().CurSceneData.pkType;
        // Any nonzero PK type on the current scene blocks the change, and nothing is sent.
        if (curState != 0)
        {
            return;
        }

        curType = type;
        OnUseConfirm(null);
        
    }
    #endregion

    private void OnUseConfirm(System.Object data)
    { 
        {
            C0311_PKTypeSetReqMessage req = new C0311_PKTypeSetReqMessage();
            req.pkType = curType;

            Notification msg = GameServerHelper.GetInstance().GetMessage(311);
            msg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    private void ChangePkType()
    {
        // All four toggles are cleared first, so that at most one ends up checked; none is checked
        // when curType is outside 1 to 4.
        peaceType.Set(false);
        unionType.Set(false);
        teamType.Set(false);
        killType.Set(false);
         
        switch (curType )
        {
            case PEACE_TYPE: peaceType.Set(true); break;
            case UNION_TYPE: unionType.Set(true); break;
            case TEAM_TYPE: teamType.Set(true); break;
            case KILL_TYPE: killType.Set(true); break;
        }

        desc.text = ManualLangCommon.GetString(LANG_DES + curType);
        string currnetEvilValue = ManualLangCommon.GetString(LANG_DES);
        int evilValue = RoleCharacter.GetInstance().RolePlayer.EvilValue;
        // The placeholder in the format string is filled with the player's current evil value.
        currnetEvilValue = string.Format(currnetEvilValue, evilValue);
        curEvilValueLabel.text = currnetEvilValue;
    }

    public void OnCloseBtnClick()
    {
        SelfClose();
    }
}
