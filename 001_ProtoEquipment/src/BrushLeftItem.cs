/*
 * Drives one skill button for a placed item. As widgets assemble, it caches the icon, the name and
 * cooldown labels, the cooldown mask sprite, an effect anchor and the button. SetContentImpl binds
 * a RoleIceceptItem and looks up its XBSkillInfo in the player's mIceceptSkillList by skillId.
 * Update then runs every frame: it fills the mask from CDProgress and enables or grays the button
 * from the remaining cooldown and the player's energy. ClickItem casts the skill once CDProgress
 * has reached zero.
 */
using UnityEngine;
using ProtoIcecept;

public class BrushLeftItem : ASUIItemBase
{
    private UISprite mBlockSprite;
    private UIIcon mBrushIcon;
    private UILabel mNameLabel;
    private UILabel mCoolingTimeLabel;

    private RoleIceceptItem RoleIceceptItem;
    private UIRenderEffect txEffect;

    private GameObject mEffectObj;
    private UIButton mClickObj;

    private XBSkillInfo skillInfo;
    private ParticleEffectProxy effectProxy;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.Lable:
                if (widget.widgetGo.name == "nameLabel")
                {
                    mNameLabel = (widget as SUILableWidget).lable;
                }
                else if (widget.widgetGo.name == "coolingTimeLabel")
                {
                    mCoolingTimeLabel = (widget as SUILableWidget).lable;
                }

                break;
            
            case  SteinUIWidgetType.Sprite:
                if (widget.widgetGo.name == "BrushIconSprite")
                {
                   mBrushIcon = widget.widgetGo.GetComponent<UIIcon>();
                }
               else if (widget.widgetGo.name == "cdSprite")
                {
                    mBlockSprite = (widget as SUISpriteWidget).sprite;
                }
                break;
            case SteinUIWidgetType.Effect:
                if (widget.widgetGo.name == "effect")
                {
                    mEffectObj = widget.widgetGo;
                }
                break;
            case SteinUIWidgetType.Button:
                // Any button widget is taken here whatever its name, so the last one assembled is
                // the one enabled and disabled below.
                mClickObj = (widget as SUIButtonWidget).button;
                break;


        }
        

    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
            return;

        RoleIceceptItem = content as RoleIceceptItem;
        mBrushIcon.IconID = RoleIceceptItem.item.SkillItem.iconId;
        mNameLabel.text = RoleIceceptItem.item.SkillItem.skillName;
        skillInfo = RoleCharacter.GetInstance().RolePlayer.mIceceptSkillList.GetSkill(RoleIceceptItem.item.skillId);

        // The three checks run in order, and later ones override earlier ones. A cooldown shows
        // its time and disables the button. Lack of energy then clears the label, hides the mask
        // and grays the icon. Only with no cooldown and enough non-zero energy is the button
        // enabled and the ready effect played.
        if (skillInfo.remainCdTime > 0)
        {
            mCoolingTimeLabel.text = ShowCDTime((int)skillInfo.remainCdTime);
            NGUITools.SetActive(mBlockSprite.gameObject, true);
            mBrushIcon.mCDSprite = mBlockSprite;
            mBrushIcon.useCd = true;
            mClickObj.enabled = false;
        }

        if (RoleIceceptItem.item.SkillItem.consumeMp > RoleCharacter.GetInstance().RolePlayer.CurEnergy || RoleCharacter.GetInstance().RolePlayer.CurEnergy == 0)
        {
            mCoolingTimeLabel.text = string.Empty;
            NGUITools.SetActive(mBlockSprite.gameObject, false);
            mClickObj.enabled = false;
            ColorUtils.GraySprite(mBrushIcon.UISprite, true);
        }

        if (skillInfo.remainCdTime == 0 && RoleIceceptItem.item.SkillItem.consumeMp <= RoleCharacter.GetInstance().RolePlayer.CurEnergy && RoleCharacter.GetInstance().RolePlayer.CurEnergy != 0)
        {
            mCoolingTimeLabel.text = string.Empty;
            ColorUtils.GraySprite(mBrushIcon.UISprite, false);
            PlayEffect(RoleIceceptItem.item.SkillItem.effectId2.ToString());
            mClickObj.enabled = true;
        }
       
    }

    void Update()
    {
        // Nothing runs until SetContentImpl has looked up the skill, since skillInfo is null
        // before that.
        if (mBlockSprite == null || skillInfo == null)
            return;

        // The mask shrinks as cooldown progresses: CDProgress 0.25 leaves fillAmount 0.75.
        mBlockSprite.fillAmount = 1 - skillInfo.CDProgress;
        if (skillInfo.remainCdTime > 0)
        {
            if (RoleIceceptItem.item.SkillItem.consumeMp <= RoleCharacter.GetInstance().RolePlayer.CurEnergy && RoleCharacter.GetInstance().RolePlayer.CurEnergy != 0)
            {
                mCoolingTimeLabel.text = string.Empty;
                ColorUtils.GraySprite(mBrushIcon.UISprite, true);
                mClickObj.enabled = false;
                mCoolingTimeLabel.text = ShowCDTime((int)skillInfo.remainCdTime);
            }
        
        }
        else
        {
            // Ready needs consumeMp at most CurEnergy and CurEnergy not zero, so a skill costing 0
            // is still not ready at 0 energy. The effect plays only when the button goes from
            // disabled to enabled, so it is not restarted every frame.
            bool ready = RoleIceceptItem.item.SkillItem.consumeMp <= RoleCharacter.GetInstance().RolePlayer.CurEnergy && RoleCharacter.GetInstance().RolePlayer.CurEnergy != 0;
            mCoolingTimeLabel.text = string.Empty;
            ColorUtils.GraySprite(mBrushIcon.UISprite, false);
            if (ready && !mClickObj.enabled)
                PlayEffect(RoleIceceptItem.item.SkillItem.effectId2.ToString());
            mClickObj.enabled = ready;
        }
    }

    public void ClickItem()
    {
        if (skillInfo != null && skillInfo.CDProgress <= 0)
            RoleCharacter.GetInstance().CastMagicSpriteSkill(skillInfo);
    }

    private string ShowCDTime(int cdTime)
    {
        string timeStr = string.Empty;
        // Above 60 the value is shown in whole sixties with one localized suffix, so 125 gives 2.
        // At 60 or below it is shown plus one with another suffix, so 30 gives 31.
        if (cdTime > 60)
        {
            timeStr = (cdTime / 60) + ManualLangCommon.GetString(478);  
        }
        else
        {
            timeStr = (cdTime + 1) + ManualLangCommon.GetString(52110);
        }
        return timeStr;
    }

    private void PlayEffect(string effectid)
    {
        // The proxy is created on first use and then reused, so every later effect plays on the
        // same effect object.
        if (effectProxy == null)
            effectProxy = new ParticleEffectProxy(mEffectObj);

        effectProxy.Play(effectid);

   }
   

}
