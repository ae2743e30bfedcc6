/*
 * Renders one god weapon appearance entry in a list: name, icon, quality frame, an owned or
 * not-owned marker, a time limit label and a red point. SetContentImpl takes a GodWeaponShapeItem
 * and marks it equipped and selected when its godWeaponId matches the current god weapon. It grays
 * the entry when the entry is not active. Clicking the background raises a Click item event.
 */
using UnityEngine;
using ProtoGodWeapon;

public class GodWeaponShowItem : ASUIItemBase
{
    GameObject mEquip;
    UILabel mNameLabel;
    UISprite mCondition;
    GameObject mSelect;
    UIIcon mIcon;
    GameObject mMask;
    GameObject mBg;
    UISprite mQuailty;
    UILabel mTimeLabel;
    GameObject mPoint;
    ProtoGodWeapon.GodWeaponShapeItem mdata;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "equip":
                this.mEquip = widget.widgetGo;
                break;
            case "name_label":
                mNameLabel = (widget as SUILableWidget).lable;
                break;
            case "condition":
                mCondition = (widget as SUISpriteWidget).sprite;
                break;
            case "select":
                mSelect = widget.widgetGo;
                break;
            case "icon":
                mIcon = widget.GetComponent<UIIcon>();
                break;
            case "mask":
                mMask = widget.widgetGo;
                break;
            case "Bg":
                mBg = widget.widgetGo;
                // Clicks on the background go through OnClick as a Click item event.
                UIEventListener.Get(mBg).onClick = OnClick;
                break;
            case "quailty":
                this.mQuailty = widget.GetComponent<UISprite>();
                break;
            case "time_label":
                this.mTimeLabel = (widget as SUILableWidget).lable;
                break;

            case "Point":
                this.mPoint = widget.widgetGo;
                break;
        }
    }
    /// <summary>
    /// Null until SetContentImpl runs.
    /// </summary>
    public ProtoGodWeapon.GodWeaponShapeItem Data
    {
        get
        {
            return mdata;
        }
    }

    public override void OnPostRemove()
    {
        base.OnPostRemove();
        // Clears the marks on removal so they do not carry over to the next content.
        mSelect.SetActive(false);
        mMask.SetActive(false);
        mEquip.SetActive(false);
    }
    public override void SetContentImpl(object content)
    {
        mdata = content as ProtoGodWeapon.GodWeaponShapeItem;
        mMask.SetActive(false);
        // Equip and select both start from the same equipped test, and SetSelect can change the
        // selection later.
        mEquip.SetActive(mdata.godWeaponId == GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponID);
        mSelect.SetActive(mdata.godWeaponId == GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponID);
        mIcon.IconID = mdata.iconId;
        this.mPoint.SetActive(false);
        if (mdata.active == true)
        {
            this.mPoint.SetActive(false);
            this.mNameLabel.text = CommonTools.GetColorByQuality(mdata.quality) + mdata.godweaponName;
            mCondition.spriteName = "sb_yihuode";
            // Gray is set explicitly both ways, so new content never keeps the previous entry's
            // gray state.
            ColorUtils.GraySprite(mQuailty, false);
            ColorUtils.GraySprite(mIcon.GetComponent<UISprite>(), false);
            CommonTools.SetQuality(mQuailty, mdata.quality);
            // An expiredTime of 0 hides the label. Otherwise the remaining seconds are expiredTime
            // minus the seconds elapsed since expiredTimeClientTick, rounded up. Example:
            // expiredTime 3600, tick 100 and realtimeSinceStartup 400.2 give 3600 - (401 - 100) =
            // 3299. A negative result shows text 1000809, while exactly 0 still takes the
            // countdown branch.
            if(mdata.expiredTime==0)
            {
                this.mTimeLabel.gameObject.SetActive(false);
            }
            else if (this.mdata.expiredTime - (Mathf.CeilToInt(Time.realtimeSinceStartup)- this.mdata.expiredTimeClientTick) < 0)
            {
                this.mTimeLabel.text = CommonTools.Red +ManualLangCommon.GetString(1000809);
                this.mTimeLabel.gameObject.SetActive(true);
            }
            else
            {
                // Owned entries prefix the countdown with text 1000807, and unowned ones use
                // 1000808.
                this.mTimeLabel.text = CommonTools.Red + ManualLangCommon.GetString(1000807) + GodWeaponManager.GetInstance().GetTimeLimit(this.mdata.expiredTime - (Mathf.CeilToInt(Time.realtimeSinceStartup) - this.mdata.expiredTimeClientTick));
                this.mTimeLabel.gameObject.SetActive(true);
            }
        }
        else
        {
            // Unowned entries skip SetQuality and only gray the existing frame sprite and the
            // icon.
            this.mNameLabel.text ="[524e66]"+ mdata.godweaponName;
            mCondition.spriteName = "sb_weihuode";
            ColorUtils.GraySprite(mQuailty, true);
            ColorUtils.GraySprite(mIcon.GetComponent<UISprite>(), true);
            if (mdata.expiredTime == 0)
            {
                this.mTimeLabel.gameObject.SetActive(false);
            }
            else if (this.mdata.expiredTime - (Mathf.CeilToInt(Time.realtimeSinceStartup) - this.mdata.expiredTimeClientTick) < 0)
            {
                this.mTimeLabel.text = CommonTools.Red + ManualLangCommon.GetString(1000809);
                this.mTimeLabel.gameObject.SetActive(true);
            }
            else
            {
                this.mTimeLabel.text = CommonTools.Red + ManualLangCommon.GetString(1000808) + GodWeaponManager.GetInstance().GetTimeLimit(this.mdata.expiredTime-(Mathf.CeilToInt(Time.realtimeSinceStartup)- this.mdata.expiredTimeClientTick));
                this.mTimeLabel.gameObject.SetActive(true);
            }

            // The red point turns on if the first token goods entry is held in its required
            // number, or failing that, if any try goods entry is. Example: needing 5 and holding 5
            // passes the >= test.
            if(this.mdata.tokenAndGoodsItem!=null&&this.mdata.tokenAndGoodsItem.goodses!=null&& this.mdata.tokenAndGoodsItem.goodses.Count>0)
            {
                int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(this.mdata.tokenAndGoodsItem.goodses[0].goodsId, false, false);
                if(num>= this.mdata.tokenAndGoodsItem.goodses[0].number)
                {
                    this.mPoint.SetActive(true);
                }
                else if(this.mdata.tryGoodsItem != null && this.mdata.tryGoodsItem.Count>0)
                {
                    for(int i=0;i< this.mdata.tryGoodsItem.Count; i++)
                    {
                        int goodnum= RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(this.mdata.tryGoodsItem[i].goodsId, false, false);
                        if (goodnum >= this.mdata.tryGoodsItem[i].number)
                        {
                            this.mPoint.SetActive(true);
                            break;
                        }
                    }
                }
            }
        }
    }

    public void OnClick(GameObject go)
    {
        base.InvokeItemEvent(ItemEventOp.Click);
    }

    /// <summary>
    /// Toggles only the selection mark, and the equipped mark stays as SetContentImpl left it.
    /// </summary>
    public void SetSelect(bool isSelect)
    {
        this.mSelect.SetActive(isSelect);
    }

    string GetTimeLimit()
    {


        return null;
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }
}
