/*
 * Shows one skill slot whose behaviour depends on a check type. With type 0, a click opens the
 * skill info window. With type 1, a click raises a Select item event, and the info opens only
 * after a press held for one second. SetContentImpl takes a RoleSkillItem, or else treats the
 * content as a LookSkillItem whose click always opens its info. SetCheckType may follow the
 * content and updates the name label. OnRemove resets the type to 0, hides the select and
 * red-point markers and ends any upgrade effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 英魂技能
/// </summary>
public class SoulSkillItem : ASUIItemBase
{
    GameObject mBg;
    UISprite mQuality;
    UIIcon mIcon;
    UILabel mLevel;
    GameObject mSelect;
    ProtoSkill.RoleSkillItem mSkill;

    UILabel mName;
    GameObject mPoint;

    // 是否选择技能
    bool mIsPress = false;

    // 0:查看英魂: 1：选择英魂自动切换界面
    int mCheckType;

    ParticleEffectProxy mEffect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "select":
                mSelect = widget.widgetGo;
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mSkill = content as ProtoSkill.RoleSkillItem;
        if (mSkill != null)
        {
            mIcon.IconID = mSkill.iconId;
            // The handlers are assigned rather than added, so new content replaces the previous
            // click and press callbacks on Bg.
            UIEventListener.Get(mBg).onClick = this.SkillOnClik;
            // mCheckType is read when the press happens, not when content is set, so a later
            // SetCheckType changes this handler's behaviour.
            UIEventListener.Get(mBg).onPress = delegate (GameObject o, bool isPress)
            {
                if ( mCheckType == 1)
                {
                    if (isPress)
                    {
                        mIsPress = true;
                        StartCoroutine(ShowSkilTip());
                    }
                    else
                    {
                        // Releasing stops all coroutines on this item, which cancels a pending
                        // ShowSkilTip before its one-second wait ends.
                        StopAllCoroutines();
                        mIsPress = false;
                    }
                }
            };

            RefreshLevel();

            if (mName != null)
            {
                if (mCheckType == 1)
                {
                    mName.text = mSkill.skillName;
                }
                else
                {
                    mName.text = string.Empty;
                }
            }
        }
        else
        {
            // Anything that is not a RoleSkillItem is taken to be a LookSkillItem. Its click opens
            // the info window with that item whatever mCheckType is.
            ProtoLook.LookSkillItem simpleSkill = content as ProtoLook.LookSkillItem;
            mIcon.IconID = simpleSkill.iconId;
            mLevel.text = simpleSkill.skillLevel.ToString();
            UIEventListener.Get(mBg).onClick = (p) =>
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SKILL_INFO, simpleSkill);
            };
        }
    }

    private void SkillOnClik(GameObject go)
    {
        if (mCheckType == 1)
        {
            this.OnSelect();
        }
        else if (mCheckType == 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SKILL_INFO, mSkill);
        }
    }

    IEnumerator ShowSkilTip()
    {
        yield return new WaitForSeconds(1);

        // The flag is checked after the wait because the release handler clears it. A press held
        // for the full second opens the info; a shorter press does nothing.
        if (mIsPress)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SKILL_INFO, mSkill);
        }
    }

    void RefreshLevel()
    {
        mLevel.text = mSkill.skillLevel.ToString();
    }

    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        base.OnRemove();
        mCheckType = 0;
        if (mSelect != null)
        {
            mSelect.SetActive(false);
        }

        if (mPoint != null)
        {
            mPoint.SetActive(false);
        }

        if(mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
    }

    public void OnSelect()
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }

    public void SetSelect(bool select)
    {
        mSelect.SetActive(select);
    }

    /// <summary>
    /// Returns 0 when no RoleSkillItem is held, including when the content was a LookSkillItem.
    /// </summary>
    public int GetSkillID()
    {
        if (mSkill != null)
        {
            return mSkill.skillId;
        }
        return 0;
    }

    public ProtoSkill.RoleSkillItem GetSkillItem()
    {
        return mSkill;
    }

    /// <summary>
    /// 技能升级播放的特效
    /// </summary>
    public void ShowSkillUpEffect()
    {
        if (mEffect == null)
        {
            mEffect = new ParticleEffectProxy(mBg);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1);
        mEffect.Play(23300.ToString(), false);
    }

    /// <summary>
    /// When a Name label exists and the type is 1, this reads mSkill.skillName, so RoleSkillItem
    /// content has to be set first.
    /// </summary>
    public void SetCheckType(int type)
    {
        mCheckType = type;
        if (mName != null)
        {
            if (mCheckType == 1)
            {
                mName.text = mSkill.skillName;
            }
            else
            {
                mName.text = string.Empty;
            }
        }
    }

    public void ShowRedPoint(bool isShow)
    {
        mPoint.SetActive(isShow);
    }
}
