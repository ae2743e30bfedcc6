/*
 * Shows one partner entry in an expedition battle selection list. SetContentImpl takes an
 * ExpeditionPartnerBattleItem and looks up the matching partner in FellowManager's list to get the
 * icon, name and quality. It takes level, health and fight status from the battle item itself.
 * OnPostWidgetAssemble must bind the child widgets by name first, because SetContentImpl writes to
 * them directly. Clicks on the background are passed out as item event 0, and dragging the
 * background moves the whole entry.
 */
using UnityEngine;

public class LongRaidBattleSelectItem : ASUIItemBase
{
    public ProtoExpedition.ExpeditionPartnerBattleItem mBattleItem; 
    public UIToggle mToggle;
    UIIcon mHead;
    UIProgressBar mHpBar;
    GameObject mDeadFlag; 
    GameObject mSelect; 
    UILabel mLevel;
    UILabel mName;
    GameObject mFightFlag;

    public override void SetContentImpl(object content)
    {
        mBattleItem = content as ProtoExpedition.ExpeditionPartnerBattleItem;
        // The partner is matched on partnerId equal to the battle item's id, and the first match
        // in mFellowList supplies the display data.
        ProtoPartner.PartnerBaseItem fellow = FellowManager.GetInst().mFellowList.Find((ProtoPartner.PartnerBaseItem o) => { return o.partnerId == mBattleItem.id; });
        mHead.IconID = fellow.iconId;
        mName.text = fellow.partnerName;
        // Multiplying by 1f forces float division, so hp 300 with maxHp 1200 gives 0.25 instead of
        // an integer 0.
        mHpBar.value = mBattleItem.hp * 1f / mBattleItem.maxHp;
        mDeadFlag.SetActive(mBattleItem.hp <= 0);
        mLevel.text = mBattleItem.level.ToString();
        CommonTools.SetQuality(mToggle.GetComponent<UISprite>(), fellow.quality);
        ColorUtils.GraySprite(mHead.GetComponent<UISprite>(), mBattleItem.hp <= 0);
        ColorUtils.GraySprite(mToggle.GetComponent<UISprite>(), mBattleItem.hp <= 0);
        // At hp zero or below the background collider is switched off, so the entry can be neither
        // clicked nor toggled; the head and frame were grayed just above.
        mToggle.GetComponent<BoxCollider>().enabled = mBattleItem.hp > 0;
        mHpBar.gameObject.SetActive(mBattleItem.hp > 0);
        // A pos above zero shows the fight flag.
        mFightFlag.SetActive(mBattleItem.pos > 0);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Head":
                {
                    mHead = widget.widgetGo.GetComponent<UIIcon>();
                    return;
                }
            case "HpBar":
                {
                    mHpBar = widget.widgetGo.GetComponent<UIProgressBar>();
                    return;
                }
            case "Flag":
                {
                    mDeadFlag = widget.widgetGo;
                    return;
                }
            case "Select":
                {
                    mSelect = widget.widgetGo;
                    return;
                }
            case "Bg":
                {
                    mToggle = widget.widgetGo.GetComponent<UIToggle>();
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickBg;
                    // The drag controller points at this item's root object, so dragging the
                    // background carries the whole entry.
                    SteinGeneralUtils.EnsureComponent<ItemDragController>(widget.widgetGo).mDragItem = gameObject;
                    return;
                }
            case "Level":
                {
                    mLevel = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "Name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "OnFight":
                {
                    mFightFlag = widget.widgetGo;
                    return;
                }
        }
    }

    void OnClickBg(GameObject pObj)
    { 
        InvokeItemEvent(0);
    }
}
