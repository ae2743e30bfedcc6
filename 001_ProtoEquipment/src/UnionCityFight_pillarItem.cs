/*
 * Shows one capture pillar in the battle HUD. Its name and owning guild come from the
 * GuildBattlePillarItem, and every frame the health bar and percentage are read from the live
 * character whose instance id matches the pillar's. Clicking the background sends the player's
 * character toward the pillar's map position in auto-fight mode and then raises the item click
 * event. SetSelect toggles a moving effect and can stop that movement again.
 */
using UnityEngine;
using ProtoGuildBattle;

public class UnionCityFight_pillarItem : ASUIItemBase
{
    #region 私有或受保护成员变量
    private UISprite mPillarSprite;
    private UILabel mPillarPer;
    private UILabel mPillarName;
    private UILabel mUnionName;
    private UITexture runningEffObj;
    #endregion

    private GuildBattlePillarItem pillarItem;
    public GuildBattlePillarItem PillarItem
    {
        get
        {
            return pillarItem;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "sprite":
                mPillarSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "per":
                mPillarPer = (widget as SUILableWidget).lable;
                break;
            case "pillar_name":
                mPillarName = (widget as SUILableWidget).lable;
                break;
            case "union_name":
                mUnionName = (widget as SUILableWidget).lable;
                break;
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnClick;
                break;
            case "DeliverEff":
                runningEffObj = widget.widgetGo.GetComponent<UITexture>();
                // The effect samples a band one third high from the texture, starting 5% in from
                // the left, and starts hidden until SetSelect shows it.
                runningEffObj.uvRect = new Rect(0.05f, 0.333f, 0.95f, 0.333f);
                CommonTools.SetTextureEffect(runningEffObj, "ui_quest_deliverEff");
                runningEffObj.gameObject.SetActive(false);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        RefreshPillarInfo(content as GuildBattlePillarItem); 
    }

    public override void OnAdd()
    {
        base.OnAdd();
    }

	public override void OnRemove()
	{
		base.OnRemove();
	}

    public void RefreshPillarInfo(GuildBattlePillarItem item)
    {
        pillarItem = item;
        mPillarName.text = pillarItem.npcName;
        mUnionName.text = pillarItem.guildName;
    }

    void Update()
    {
        // Nothing is drawn until content has been set.
        if (PillarItem == null)
            return;
        ASteinCharacterBase pillCharacter = XBCharacterManager.GetInstance().FindCharacter(PillarItem.npcInstanceId);
        if (pillCharacter != null && pillCharacter.CharacterModel != null)
        {
            XBActorCharacter actor = pillCharacter as XBActorCharacter;
            // The MaxHp check avoids dividing by zero. For example, CurHp 250 and MaxHp 1000 give
            // a fill of 0.25 and a value of 25%, which is at or below 30 and so uses the red
            // color.
            if (actor.ActorModel.MaxHp > 0)
            {
                mPillarSprite.fillAmount = actor.ActorModel.CurHp / (float)actor.ActorModel.MaxHp;
                int per = (int)(((float)actor.ActorModel.CurHp / actor.ActorModel.MaxHp) * 100);
                string color = per <= 30 ? CommonTools.Red : CommonTools.Gold;
                mPillarPer.text = color + per + "%";
            }
            else
            {
                mPillarSprite.fillAmount = 0;
                mPillarPer.text = CommonTools.Red + "0%";
            }
        }
    }

    public void OnClick(GameObject go)
    {
        if (pillarItem != null)
        {
            // The pillar's mapY becomes the z coordinate, with height 0. The move starts before
            // the click event is raised.
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3(pillarItem.mapX, 0, pillarItem.mapY), NavSession.NavFlag.AutoFight, "-1"), 0);
            InvokeItemEvent(ASUIItemBase.ITEM_EVENT_CLICK);
        }
    }

    public void SetSelect(bool isSelect)
    {
        if (runningEffObj == null)
            return;

        // If the effect is already visible, selecting again hides it and stops the character's
        // movement, so a second click on the same pillar cancels the trip it just started. In
        // every other case the effect's visibility simply follows isSelect.
        if (isSelect && runningEffObj.gameObject.activeSelf)
        {
            runningEffObj.gameObject.SetActive(false);
            RoleCharacter.GetInstance().StopMove();
        }
        else
        {
            runningEffObj.gameObject.SetActive(isSelect);
        }
    }
}
