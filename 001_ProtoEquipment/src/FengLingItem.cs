/*
 * Shows fengling attribute records and keeps the god weapon state they read. FengLingItem binds
 * one record to a ball group and a bar group. It either writes values at once or passes the record
 * to a TweenFengLing, which plays a particle effect, animates with iTween and writes labels on
 * completion. GodWeaponManager, a lazily created singleton, stores the shape and slot lists from
 * the server notify message and wraps the rest in a GodWeaponData. It answers lookups and icon
 * orders, and recomputes three red point flags on new data or on token and goods changes.
 * GodWeaponData works through the GodWeaponEquipmentData inside its OutfitProcessData, so that
 * must be set first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单条封灵属性item
/// </summary>
public class FengLingItem
{
    /// <summary>
    /// Root of the ball group; assigning it through BallObj also resolves its child widgets and
    /// attaches the ball tween, so BallObj must be set before Refresh.
    /// </summary>
    private Transform mBallObj;
    private Transform mAttributeObj;

    /// <summary>
    /// Setting a record first moves the previous one into mLastInfo, so RefreshWithEffect can
    /// compare levels across two assignments; assigning the same object twice leaves both fields
    /// pointing at it and no level change is seen.
    /// </summary>
    public ProtoGodWeapon.GodWeaponAttrItem AttrInfo
    {
        get
        {
            return mAttrInfo;
        }
        set
        {
            mLastInfo = mAttrInfo;
            mAttrInfo = value;
        }
    }

    public Transform BallObj
    {
        get
        {
            return mBallObj;
        }
        set
        {
            mBallObj = value;
            // The ball group must have children named icon, label and progress; if one is missing,
            // Find returns null and the GetComponent call on it throws.
            mBallIcon = mBallObj.Find("icon").GetComponent<UIIcon>();
            mBallLabel = mBallObj.Find("label").GetComponent<UILabel>();
            mBallProgress = mBallObj.Find("progress").GetComponent<UISprite>();
            // Every assignment adds another TweenFengLing to the progress object. This tween gets
            // only the ball sprite and ball label, so its null checks make it drive the ball
            // alone.
            mTweenBall = mBallProgress.gameObject.AddComponent<TweenFengLing>();
            mTweenBall.BallSprite = mBallProgress;
            mTweenBall.BallAttrLabel = mBallLabel;
        }
    }

    public Transform AttributeObj
    {
        get
        {
            return mAttributeObj;
        }
        set
        {
            mAttributeObj = value;
            // The attribute group must have children named att_label, progress and progress_label,
            // resolved the same way as the ball's.
            mAttrLabel = mAttributeObj.Find("att_label").GetComponent<UILabel>();
            mAttrProgress = mAttributeObj.Find("progress").GetComponent<UIProgressBar>();
            mAttrProgressLabel = mAttributeObj.Find("progress_label").GetComponent<UILabel>();
            // This tween gets only the bar, its value label and its attribute label; BallSprite
            // stays null, so it animates the bar alone.
            _mTween = mAttrProgress.gameObject.AddComponent<TweenFengLing>();
            _mTween.ProgressLabel = mAttrProgressLabel;
            _mTween.ProgressBar = mAttrProgress;
            _mTween.BarAttrLabel = mAttrLabel;
        }
    }

    /// <summary>
    /// Record currently shown; SetBallProgressColor and both refresh paths read it, so AttrInfo
    /// must be assigned before Refresh.
    /// </summary>
    ProtoGodWeapon.GodWeaponAttrItem mAttrInfo;
    /// <summary>
    /// 上一次刷新的信息
    /// </summary>
    ProtoGodWeapon.GodWeaponAttrItem mLastInfo;

    UIIcon mBallIcon;
    UILabel mBallLabel;
    UISprite mBallProgress;

    UILabel mAttrLabel;
    UILabel mAttrProgressLabel;
    UIProgressBar mAttrProgress;

    /// <summary>
    /// _mTween drives the bar and mTweenBall the fill; each stays null until its property setter
    /// runs, which Terminate checks for.
    /// </summary>
    TweenFengLing _mTween;
    TweenFengLing mTweenBall;

    /// <summary>
    /// 刷新显示
    /// </summary>
    public void Refresh(ProtoGodWeapon.GodWeaponAttrItem attitem, bool isEffect = false)
    {
        //设置球的进度颜色
        SetBallProgressColor();
        // With isEffect, widgets change only through the tweens, and only when a percentage or the
        // level moved; without it, every widget, including the icon, is written at once.
        if (isEffect)
        {
            RefreshWithEffect();
        }
        else
        {
            RefreshWithoutEffect();
        }
    }

    /// <summary>
    /// 根据属性类型设置球的进度颜色
    /// </summary>
    private void SetBallProgressColor()
    {
        // Attribute types 50 to 54 each get their own fill colour. Any other type leaves the
        // sprite's colour as it was, so a reused item keeps the previous record's colour.
        switch (mAttrInfo.attrType)
        {
            case 50:
                mBallProgress.color = CommonTools.HexToRGB("2997db");
                break;
            case 51:
                mBallProgress.color = CommonTools.HexToRGB("feaa17");
                break;
            case 52:
                mBallProgress.color = CommonTools.HexToRGB("e52b54");
                break;
            case 53:
                mBallProgress.color = CommonTools.HexToRGB("26b330");
                break;
            case 54:
                mBallProgress.color = CommonTools.HexToRGB("ed13fd");
                break;
        }
    }

    private void RefreshWithEffect()
    {
        // Percentages are compared as whole numbers. For example, curExp 37 of maxExp 120 gives
        // 0.308, so 30; a current fill of 0.305 also gives 30, so no effect plays unless the level
        // changed.
        float fillpercent = (float)mAttrInfo.curExp / mAttrInfo.maxExp;
        //先根据百分比比较，球的等级显示不会刷新，请参考后台逻辑
        int curpercent = (int)(fillpercent * 100);
        int lastpercent = (int)(mBallProgress.fillAmount * 100);
        // A level change forces the effect even when the percentages match, such as 30% at one
        // level and 30% at the next. mLastInfo is null before the second assignment, so at first
        // only percentages count.
        if (curpercent != lastpercent || (mLastInfo != null && mLastInfo.curLevel != mAttrInfo.curLevel))
        {
            // The tween receives the same record object and writes the ball label when it
            // completes; the icon is set only by RefreshWithoutEffect.
            mTweenBall.PlayEffectToValue(mBallObj.gameObject, "23259", mAttrInfo, 0);
        }

        // Same check for the bar. For example, attrValue 45 of maxAttrValue 200 gives 0.225, so
        // 22; a bar already at 0.22 also gives 22 and is left alone.
        float barpercent = (float)mAttrInfo.attrValue / mAttrInfo.maxAttrValue;
        int curbarpercent = (int)(barpercent * 100);
        int lastbarpercent = (int)(mAttrProgress.value * 100);
        
        if (curbarpercent != lastbarpercent || (mLastInfo != null && mLastInfo.curLevel != mAttrInfo.curLevel))
        {
            _mTween.PlayEffectToValue(mAttributeObj.gameObject, "23347", mAttrInfo, 0);
        }
    }

    private void RefreshWithoutEffect()
    {
        // The icon comes from the manager's slot list matched by attribute type, which returns -1
        // when no slot has this type.
        mBallIcon.IconID = GodWeaponManager.GetInstance().GetFenglingIconIDByAttrType(mAttrInfo.attrType);
        // Label text is built from a language-table pattern filled with the attribute name and the
        // current level; TweenFengLing.TweenComplete writes the same text.
        mBallLabel.text = string.Format(ManualLangCommon.GetString(1000805), XBActorCommon.PropertyDefine.GetAttName(mAttrInfo.attrType), mAttrInfo.curLevel);

        // Fill and bar are set directly as fractions; no tween runs on this path.
        mBallProgress.fillAmount = (float)mAttrInfo.curExp / mAttrInfo.maxExp;
        //属性百分比
        mAttrProgressLabel.text = string.Format(ManualLangCommon.GetString(1000803), mAttrInfo.attrValue, mAttrInfo.maxAttrValue);
        mAttrProgress.value = (float)mAttrInfo.attrValue / mAttrInfo.maxAttrValue;
        //加成比例
        mAttrLabel.text = string.Format(ManualLangCommon.GetString(1000804), XBActorCommon.PropertyDefine.GetAttName(mAttrInfo.attrType), mAttrInfo.curLevel);
    }

    /// <summary>
    /// The null checks let this run even if BallObj or AttributeObj was never assigned.
    /// </summary>
    public void Terminate()
    {
        if (_mTween != null)
        {
            _mTween.Terminate();
        }
        if (mTweenBall != null)
        {
            mTweenBall.Terminate();
        }
    }
}

/// <summary>
/// MonoBehaviour added at runtime by FengLingItem. Which widgets it touches depends on which public
/// fields are non-null: either the bar, its value label and its attribute label, or the ball sprite
/// and ball label.
/// </summary>
public class TweenFengLing : MonoBehaviour
{
    ParticleEffectProxy mEffect; //特效对象
    /// <summary>
    /// Object the iTween value tweens are attached to and stopped on; it is the group root passed
    /// in, not this component's own object.
    /// </summary>
    GameObject mRoot;
    private string mEffectName;//要播放的特效
    public ProtoGodWeapon.GodWeaponAttrItem mAttrInfo;
    private float mDelayTime;//播放特效后动画开始的延迟时间


    public UIProgressBar ProgressBar;
    public UILabel ProgressLabel;
    public UILabel BarAttrLabel;

    public UISprite BallSprite;
    public UILabel BallAttrLabel;

    /// <summary>
    /// Stores the target and restarts Action. StopCoroutine by string only stops coroutines started
    /// by the same string, which is why StartCoroutine also uses the name. A second call before the
    /// delay ends cancels the first pending tween start.
    /// </summary>
    public void PlayEffectToValue(GameObject root, string effectName, ProtoGodWeapon.GodWeaponAttrItem item, float delayTime)
    {
        mRoot = root;
        mEffectName = effectName;
        mDelayTime = delayTime;
        mAttrInfo = item;
        StopCoroutine("Action");
        StartCoroutine("Action");
    }

    /// <summary>
    /// The particle proxy is created on first play on this component's object and reused after that
    /// until Terminate clears it. After the effect starts and mDelayTime seconds pass, the value
    /// tween starts and a UI sound plays.
    /// </summary>
    IEnumerator Action()
    {
        if (mEffect == null)
        {
            mEffect = new ParticleEffectProxy(gameObject);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1);
        mEffect.Play(mEffectName, false);
        yield return new WaitForSeconds(mDelayTime);
        TweenValue();
        UIFuncAudioManager.GetInstance().Play(210);
    }

    private void TweenValue()
    {
        //progressbar的动画
        if (ProgressBar != null)
        {
            // Target bar fraction recomputed from the record stored by PlayEffectToValue.
            var trueValue = (float)mAttrInfo.attrValue / mAttrInfo.maxAttrValue;
            // A drop or no change is applied instantly and the labels are written at once; only a
            // rise is animated.
            if (trueValue <= ProgressBar.value)
            {//将值赋给ProgressBar
                ProgressBar.value = trueValue;
                TweenComplete();
            }
            else //播放from=》current的动画
            {
                // Duration scales with distance, 0.7 seconds for a full bar; for example, 0.2 to
                // 0.5 takes 0.21 seconds. Updates and completion are sent by name to this
                // component's object.
                iTween.ValueTo(mRoot, iTween.Hash(
                    "onupdate", "TweenUpdate",
                    "onupdatetarget", this.gameObject,
                    "from", ProgressBar.value,
                    "to", trueValue,
                    "time", (trueValue - ProgressBar.value) * 0.7f,
                    "oncomplete", "TweenComplete",
                    "oncompletetarget", this.gameObject
                 ));
            }
        }
        //fillAmount的动画
        if (BallSprite != null)
        {
            // The ball always animates. When the new fill is not above the current one, the target
            // is raised by 1 so the tween runs forward past full. For example, fill 0.8 to 0.3
            // tweens from 0.8 to 1.3 over 0.35 seconds, and an equal value makes a full turn
            // taking 0.7 seconds.
            var trueValue = (float)mAttrInfo.curExp / mAttrInfo.maxExp;
            if (trueValue <= BallSprite.fillAmount)
            {
                trueValue += 1;
            }
            iTween.ValueTo(mRoot, iTween.Hash(
                "onupdate", "TweenUpdate",
                "onupdatetarget", this.gameObject,
                "from", BallSprite.fillAmount,
                "to", trueValue,
                "time", (trueValue - BallSprite.fillAmount) * 0.7f,
                "oncomplete", "TweenComplete",
                "oncompletetarget", this.gameObject
             ));
        }
    }

    /// <summary>
    /// Both tween kinds call this by name; the null checks pick the widget, because each component
    /// has only one group set.
    /// </summary>
    private void TweenUpdate(float value)
    {
        if (ProgressBar != null)
        {
            // The bar tween never goes above 1, so its value is applied without wrapping.
            ProgressBar.value = value;
        }
        if (BallSprite != null)
        {
            // Values of 1 or more are shown minus 1, so 1.3 shows 0.3 and a tween ending exactly
            // at 1 shows an empty fill.
            BallSprite.fillAmount = value >= 1 ? value - 1 : value;
        }
    }

    /// <summary>
    /// Called when a tween ends, or directly for an instant bar change. Labels are written only
    /// here on the effect path, so they show the new level after the animation. It then stops every
    /// iTween on mRoot.
    /// </summary>
    private void TweenComplete()
    {
        if (ProgressLabel != null)
        {
            ProgressLabel.text = string.Format(ManualLangCommon.GetString(1000803), mAttrInfo.attrValue, mAttrInfo.maxAttrValue);
        }
        if (BarAttrLabel != null)
        {
            BarAttrLabel.text = string.Format(ManualLangCommon.GetString(1000804), XBActorCommon.PropertyDefine.GetAttName(mAttrInfo.attrType), mAttrInfo.curLevel);
        }
        if (BallAttrLabel != null)
        {
            BallAttrLabel.text = string.Format(ManualLangCommon.GetString(1000805), XBActorCommon.PropertyDefine.GetAttName(mAttrInfo.attrType), mAttrInfo.curLevel);
        }
        if (mRoot != null)
        {
            iTween.Stop(mRoot);
        }
    }

    public void Terminate()
    {
        // Clearing the proxy makes the next Action create a fresh one.
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
        if (mRoot != null)
        {
            iTween.Stop(mRoot);
        }
    }
}
/// <summary>
/// 神器
/// </summary>
public class GodWeaponManager
{
    #region fuild
    /// <summary>
    /// Created on first GetInstance and kept for the rest of the run; Clear empties its data but
    /// does not reset it.
    /// </summary>
    private static GodWeaponManager minstance;

    public SteinSimpleDele UpdateGodWeaponAttribute;

	/// <summary>
	/// Used both as the equipment cell index and as the goods secondType when building the god
	/// weapon item.
	/// </summary>
	public const int GODWEAPON_POSITIONTYPE = 12;

    /// <summary>
    /// 保存当前的神器信息
    /// </summary>
    GodWeaponData mCurrentGodWeapon;
    #endregion

    #region prop
    public static GodWeaponManager GetInstance()
    {
        if (minstance == null)
        {
            minstance = new GodWeaponManager();
            // Inside the null check, so the subscription to token and goods changes is made once,
            // on first creation.
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += minstance.OnGoodsAndTockenUpdateInvoke;
        }
        return minstance;
    }

    /// <summary>
    /// Replaced by the message's list in ProcessGodWeaponData; GodWeaponItems returns this same
    /// object, so callers see later Clear calls.
    /// </summary>
    List<ProtoGodWeapon.GodWeaponShapeItem> mGodWeaponItems = new List<ProtoGodWeapon.GodWeaponShapeItem>();

    public List<ProtoGodWeapon.GodWeaponShapeItem> GodWeaponItems
    {
        get
        {
            return mGodWeaponItems;
        }
    }

    List<ProtoGodWeapon.GodWeaponSlotItem> mGodWeaponSlotItem = new List<ProtoGodWeapon.GodWeaponSlotItem>();

    public List<ProtoGodWeapon.GodWeaponSlotItem> GodWeaponSlotItems
    {
        get
        {
            return mGodWeaponSlotItem;
        }
    }

    public GodWeaponData CurrentGodWeapon
    {
        get
        {
            return mCurrentGodWeapon;
        }
    }

    /// <summary>
    /// 封灵锁定时间
    /// </summary>
    public bool IsInFengLing = false;
    #endregion

    #region public
    /// <summary>
    /// 处理神器封灵信息
    /// </summary>
    /// <param name="message"></param>
    public void ProcessGodWeaponData(ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage message)
    {
        // The shape list must be stored before GetGodWeaponProcessData, because building the
        // equipment data looks up the shape by the message's weapon id.
        mGodWeaponItems = message.godWeaponShapeItems;
        mGodWeaponSlotItem = message.slotItems;

        // A new GodWeaponData replaces the old one on every message, so references taken earlier
        // keep the previous data.
        mCurrentGodWeapon = new GodWeaponData();
        mCurrentGodWeapon.SetOutfitProcessData(GetGodWeaponProcessData(message));
        mCurrentGodWeapon.FengLingItem = message.fenglingItem;
        mCurrentGodWeapon.StageItem = message.stageItem;
        mCurrentGodWeapon.RemainTimes = message.surplusNum;

        // Replaces the msg.attrItems that GetGodWeaponEquipmentData stored with the fengling
        // item's attribute list.
        mCurrentGodWeapon.GodWeaponAttrs = message.fenglingItem.attrItems;

        // Red points are recomputed from the new data at once.
        RefreshRedPoint();
    }

    /// <summary>
    /// 通过ID获取封灵item
    /// </summary>
    /// <param name="godweaponID"></param>
    /// <returns></returns>
    public ProtoGodWeapon.GodWeaponShapeItem GetGodWeaponItemByID(int godweaponID)
    {
        // Linear search returning the first shape with the id, or null.
        for (int i = 0; i < mGodWeaponItems.Count; i++)
        {
            if (mGodWeaponItems[i].godWeaponId == godweaponID)
            {
                return mGodWeaponItems[i];
            }
        }
        return null;
    }

    /// <summary>
    ///设置当前封灵
    /// </summary>
    /// <param name="godWeaponID"></param>
    public void SetCurrentGodWeaponByID(int godWeaponID)
    {
        // Needs ProcessGodWeaponData to have run since the last Clear, or mCurrentGodWeapon is
        // null; an unknown id leaves the weapon unchanged.
        mCurrentGodWeapon.ChangeGodWeapon(godWeaponID);
    }

    /// <summary>
    /// 根据属性类型id获取热区图标
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public int GetFenglingIconIDByAttrType(int type)
    {
        // First slot with the attribute type wins; -1 when none matches.
        for (int i = 0; i < mGodWeaponSlotItem.Count; i++)
        {
            if (mGodWeaponSlotItem[i].attrType == type)
            {
                return mGodWeaponSlotItem[i].iconId;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns 0, not -1, when no slot has the icon.
    /// </summary>
    public int GetIndexByIconID(int iconID)
    {
        for (int i = 0; i < mGodWeaponSlotItem.Count; i++)
        {
            if (mGodWeaponSlotItem[i].iconId == iconID)
            {
                return mGodWeaponSlotItem[i].indexId;
            }
        }
        return 0;
    }

    public int GetFenglingIconByIndexId(int index)
    {
        for (int i = 0; i < mGodWeaponSlotItem.Count; i++)
        {
            if (mGodWeaponSlotItem[i].indexId == index)
            {
                return mGodWeaponSlotItem[i].iconId;
            }
        }
        return -1;
    }

    /// <summary>
    /// 获取列表
    /// </summary>
    /// <param name="startIndex"></param>
    /// <param name="endIndex"></param>
    /// <returns></returns>
    public List<int> GetFenglingSlotIconForSelect(int startIndex, int endIndex)
    {
        // Keeps slot-list order but moves the start slot's icon to the front and the end slot's
        // icon to the back. For example, slots indexed 1 to 5 with start 3 and end 1 give the
        // icons of 3, 2, 4, 5, 1. If start equals end, that icon appears at both ends, and an
        // index with no slot adds -1.
        List<int> list = new List<int>();
        for (int i = 0; i < mGodWeaponSlotItem.Count; i++)
        {
            if (mGodWeaponSlotItem[i].indexId == startIndex || mGodWeaponSlotItem[i].indexId == endIndex)
            {
                continue;
            }
            list.Add(GetFenglingIconByIndexId(mGodWeaponSlotItem[i].indexId));
        }
        list.Insert(0, GetFenglingIconByIndexId(startIndex));
        list.Add(GetFenglingIconByIndexId(endIndex));
        return list;
    }



    /// <summary>
    /// /设置时间
    /// </summary>
    /// <param name="type"></param>
    public string GetTimeLimit(int type)
    {
        // -1 and 0 map to fixed language strings; every other value is treated as seconds.
        switch (type)
        {
            case -1:
                return ManualLangCommon.GetString(473);
            case 0:
                return ManualLangCommon.GetString(1000795);
        }
        return ConvertToDHM(type);
    }

    private string ConvertToDHM(int time)
    {
        // For example, 90061 gives day 1, then (90061 - 86400) / 3600 = 1 hour, then 61 / 60 = 1
        // minute; leftover seconds are dropped.
        int day = time / 86400;
        int hour = (time - day * 24 * 3600) / 3600;
        int mimute = (time - day * 24 * 3600 - hour * 3600) / 60;
        // The format is chosen by the largest non-zero unit. Values under 3600 show minutes only,
        // and negative values other than -1 also fall through to minutes.
        if (day > 0)
        {
            return string.Format(ManualLangCommon.GetString(1000814), day, hour, mimute);
        }
        if (hour > 0)
        {
            return string.Format(ManualLangCommon.GetString(1000796), hour, mimute);
        }
        return string.Format(ManualLangCommon.GetString(1000797), mimute);
    }

    /// <summary>
    /// Builds a stand-alone GodWeaponData from a look record without touching manager state. Icon,
    /// name and quality come from the look item, and ShapeItem, StageItem and FengLingItem stay
    /// unset, so HaveGod is false for the result.
    /// </summary>
    public GodWeaponData GetGodWeaponData(ProtoLook.LookGodWeaponItem look)
    {
        ProtoGoodsCommon.GoodsBaseItem goodsbaseitem = new ProtoGoodsCommon.GoodsBaseItem();
        goodsbaseitem.equipmentItem = look.equipmentItem;
        goodsbaseitem.commonItem = new ProtoGoodsCommon.GoodsCommonItem();
        goodsbaseitem.commonItem.imageId = look.iconId;
        goodsbaseitem.commonItem.name = look.name;
        goodsbaseitem.commonItem.qualityType = look.quality;
        goodsbaseitem.commonItem.type = 9;
        GodWeaponEquipmentData godWeaponEquipmentData = ItemDataBase.CreateGoodsDataByType(GoodsDataType.GodWeapon) as GodWeaponEquipmentData;
        godWeaponEquipmentData.GodWeaponID = look.godWeaponId;
        godWeaponEquipmentData.GodWeaponAttr = look.attrItems;
        godWeaponEquipmentData.GodWeaponSkill = look.skillItem;
        godWeaponEquipmentData.Init(goodsbaseitem);
        EquipmentCell equipmentcell = new EquipmentCell();
        // Cell index and count match the message path in GetGodWeaponEqupmentCell.
        equipmentcell.index = GODWEAPON_POSITIONTYPE;
        equipmentcell.count = 1;
        equipmentcell.SetData(godWeaponEquipmentData);
        OutfitProcessData outfitdata = new OutfitProcessData();
        outfitdata.containerType = GoodsContainerType.Outfit;
        outfitdata.itemData = equipmentcell;
        GodWeaponData data = new GodWeaponData();
        data.SetOutfitProcessData(outfitdata);
        return data;
    }

    /// <summary>
    /// 神器激活
    /// </summary>
    /// <param name="godWeaponID"></param>
    /// <param name="persistTime"></param>
    public void GodWeaponActive(int godWeaponID, int persistTime = -1)
    {
        // Unknown ids do nothing. A known shape is marked active and worn at once.
        ProtoGodWeapon.GodWeaponShapeItem item = GetGodWeaponItemByID(godWeaponID);
        if (item != null)
        {
            item.active = true;
            GodWeaponWear(godWeaponID);
            // With the default -1, the expiry fields are left as they were. Otherwise the duration
            // is stored with the current real time in whole seconds, rounded up, as the client
            // tick.
            if (persistTime != -1)
            {
                item.expiredTime = persistTime;
                item.expiredTimeClientTick = Mathf.CeilToInt(Time.realtimeSinceStartup);
            }
            // Only the activation red point is refreshed, since activation changes which shapes
            // still count as inactive.
            RefreshGodWeaponActivePoint();
        }
    }

    /// <summary>
    /// 神器穿戴
    /// </summary>
    /// <param name="godWeaponID"></param>
    public void GodWeaponWear(int godWeaponID)
    {
        // Changes only local state; no message is sent to the server.
        SetCurrentGodWeaponByID(godWeaponID);
    }

    /// <summary>
    /// Builds the chain process data, then equipment cell, then equipment data, then base item, all
    /// from the same message.
    /// </summary>
    public OutfitProcessData GetGodWeaponProcessData(ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage msg)
    {
        OutfitProcessData outfitdata = new OutfitProcessData();
        outfitdata.containerType = GoodsContainerType.Outfit;
        outfitdata.itemData = GetGodWeaponEqupmentCell(msg);
        return outfitdata;
    }

    private EquipmentCell GetGodWeaponEqupmentCell(ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage msg)
    {
        EquipmentCell equipmentcell = new EquipmentCell();
        equipmentcell.index = GODWEAPON_POSITIONTYPE;
        equipmentcell.count = 1;
        equipmentcell.SetData(GetGodWeaponEquipmentData(msg));
        return equipmentcell;
    }

    private GodWeaponEquipmentData GetGodWeaponEquipmentData(ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage msg)
    {
        GodWeaponEquipmentData godWeaponEquipmentData = ItemDataBase.CreateGoodsDataByType(GoodsDataType.GodWeapon) as GodWeaponEquipmentData;
        // Null when the id is not in the stored shape list; HaveGod then reads false.
        ProtoGodWeapon.GodWeaponShapeItem shape = GetGodWeaponItemByID(msg.godWeaponId);
        godWeaponEquipmentData.ShapeItem = shape;
        godWeaponEquipmentData.GodWeaponID = msg.godWeaponId;
        godWeaponEquipmentData.GodWeaponAttr = msg.attrItems;
        godWeaponEquipmentData.GodWeaponSkill = msg.skillItem;
        godWeaponEquipmentData.StageLevel = msg.id;
        godWeaponEquipmentData.CurBlessPer = msg.prec;
        // A prefix is put before luckInfo, and the result is used as a format pattern whose {0}
        // receives the string 2f803c.
        godWeaponEquipmentData.LuckInfo = string.Format("[ffffff]" + msg.luckInfo, "2f803c");
        godWeaponEquipmentData.Init(GetGodWeaponGoodsBaseItem(msg));
        return godWeaponEquipmentData;
    }

    private ProtoGoodsCommon.GoodsBaseItem GetGodWeaponGoodsBaseItem(ProtoGodWeapon.C1431_GodWeaponDataNotifyMessage msg)
    {
        ProtoGoodsCommon.GoodsBaseItem goodsbaseitem = new ProtoGoodsCommon.GoodsBaseItem();
        goodsbaseitem.equipmentItem = msg.equipmentItem;
        goodsbaseitem.commonItem = new ProtoGoodsCommon.GoodsCommonItem();
        ProtoGodWeapon.GodWeaponShapeItem shape = GetGodWeaponItemByID(msg.godWeaponId);
        // Without a matching shape, image, name and quality keep their defaults, while secondType
        // and type are still set.
        if (shape != null)
        {
            goodsbaseitem.commonItem.imageId = shape.iconId;
            goodsbaseitem.commonItem.name = shape.godweaponName;
            goodsbaseitem.commonItem.qualityType = shape.quality;
        }
        goodsbaseitem.commonItem.secondType = GODWEAPON_POSITIONTYPE;
        goodsbaseitem.commonItem.type = 9;
        return goodsbaseitem;
    }

    /// <summary>
    /// 随机排列图标，起始位置的图标放在首位
    /// </summary>
    public List<int> GetRandomIconsByStart(int startIndex, int seed)
    {
        List<int> list = new List<int>();
        // Inserting each icon at a random position from 0 to Count gives a uniform shuffle. The
        // same seed and slot list give the same order, so callers that share a seed get matching
        // lists.
        System.Random random = new System.Random(seed);
        int startIcon = 0;
        foreach (ProtoGodWeapon.GodWeaponSlotItem slot in mGodWeaponSlotItem)
        {
            if (slot.indexId == startIndex)
            {
                startIcon = slot.iconId;
                continue;
            }
            list.Insert(random.Next(list.Count + 1), slot.iconId);
        }
        // The start icon goes first; if no slot has startIndex, 0 is put first instead.
        list.Insert(0, startIcon);
        return list;
    }

    /// <summary>
    /// 随机排列图标，结束位置的图标放在末位
    /// </summary>
    public List<int> GetRandomIconsByEnd(int endIndex, int seed)
    {
        List<int> list = new List<int>();
        System.Random random = new System.Random(seed);
        int endIcon = 0;
        foreach (ProtoGodWeapon.GodWeaponSlotItem slot in mGodWeaponSlotItem)
        {
            if (slot.indexId == endIndex)
            {
                endIcon = slot.iconId;
                continue;
            }
            list.Insert(random.Next(list.Count + 1), slot.iconId);
        }
        // The end icon goes last; if no slot has endIndex, 0 is appended instead.
        list.Add(endIcon);
        return list;
    }

    /// <summary>
    /// 随机排列图标
    /// </summary>
    public List<int> GetRandomIcons(int seed)
    {
        List<int> list = new List<int>();
        System.Random random = new System.Random(seed);
        foreach (ProtoGodWeapon.GodWeaponSlotItem slot in mGodWeaponSlotItem)
        {
            // All slot icons are shuffled; an empty slot list gives an empty list.
            list.Insert(random.Next(list.Count + 1), slot.iconId);
        }
        return list;
    }

    public void Clear()
    {
        // The lists are emptied in place, which also empties the message lists they came from; red
        // points are not recomputed here.
        if (mGodWeaponItems != null)
        {
            mGodWeaponItems.Clear();
        }
        if (mGodWeaponSlotItem != null)
        {
            mGodWeaponSlotItem.Clear();
        }
        if (mCurrentGodWeapon != null)
        {
            mCurrentGodWeapon = null;
        }
    }

    public void OpenFunction(int functionID)
    {
        // Sends a panel request carrying the function id; this method changes no local state.
        ProtoGodWeapon.C1430_GodWeaponPanelReqMessage msg = new ProtoGodWeapon.C1430_GodWeaponPanelReqMessage();
        msg.functionID = functionID;
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(1430);
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }
    #endregion

    #region 红点部分
    /// <summary>
    /// 数量金额变动刷新红点
    /// </summary>
    private void OnGoodsAndTockenUpdateInvoke()
    {
        RefreshRedPoint();
    }


    /// <summary>
    /// 刷新神器主能力界面红点
    /// </summary>
    public void RefreshRedPoint()
    {
        // Starts true, and each failed check clears it, so the point shows only when every check
        // passes; missing weapon, stage or fengling data clears it.
        bool show = true;
        if (CurrentGodWeapon != null)
        {
            ProtoGodWeapon.GodWeaponFenglingItem fengling = CurrentGodWeapon.FengLingItem;
            ProtoGodWeapon.GodWeaponStageItem stage = CurrentGodWeapon.StageItem;
            int remaintimes = CurrentGodWeapon.RemainTimes;
            int curfenglingLevel = CurrentGodWeapon.FengLingLevel;
            if (stage != null && fengling != null)
            {
                // The fengling cost is checked when there is no next stage skill or the fengling
                // level is below the stage level; otherwise the stage cost is checked. For
                // example, attribute levels 3, 4 and 2 sum to 9, and with a stage level of 10 the
                // fengling path is taken.
                if (stage.nextSkillItem == null || curfenglingLevel < stage.stageLevel)
                {
                    // Only the first cost entry is checked: tokens against money, other goods
                    // against the bag count. An empty cost list leaves the flag unchanged.
                    List<ItemCell> fenglingCost = CommonTools.GetItemCell(fengling.tokenAndGoodsItem);
                    if (fenglingCost != null && fenglingCost.Count > 0)
                    {
                        ItemCell itemcell = fenglingCost[0];
                        if (itemcell.data.type == GoodsDataType.Token)
                        {
                            if (itemcell.count > MoneyManager.getInstance().GetMoneyValueByType(itemcell.data.goodsId))
                            {
                                show = false;
                            }
                        }
                        else
                        {
                            int packageNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemcell.data.goodsId, false);
                            if (itemcell.count > packageNum)
                            {
                                show = false;
                            }
                        }
                    }
                    if (show && remaintimes <= 0)
                    {
                        show = false;
                    }

                    // With no next stage skill and the level already reached, nothing is left to
                    // raise.
                    if (stage.nextSkillItem == null && curfenglingLevel >= stage.stageLevel)
                    {
                        show = false;
                    }
                }
                else
                {
                    // Only the first stage cost entry is checked, with the same token and bag
                    // comparison.
                    ItemCell stagecost = CommonTools.GetItemCell(stage.tokenAndGoodsItem)[0];
                    if (stagecost.data.type == GoodsDataType.Token)
                    {
                        if (stagecost.count > MoneyManager.getInstance().GetMoneyValueByType(stagecost.data.goodsId))
                        {
                            show = false;
                        }
                    }
                    else
                    {
                        int packageNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(stagecost.data.goodsId, false);
                        if (stagecost.count > packageNum)
                        {
                            show = false;
                        }
                    }
                }

            }
            else
            {
                show = false;
            }
        }
        else
        {
            show = false;
        }

        //红点触发
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(46, show);

        // Every bless cost entry must be affordable; entries that give no item cell are skipped,
        // and a missing or empty list clears the flag.
        bool blesshow = true;
        if (CurrentGodWeapon != null && CurrentGodWeapon.GodWeaponEquipmentData.blessGood != null && CurrentGodWeapon.GodWeaponEquipmentData.blessGood.Count > 0)
        {
            for (int i = 0; i < CurrentGodWeapon.GodWeaponEquipmentData.blessGood.Count; i++)
            {
                ItemCell itemcell = CommonTools.GetItemCellForLite(CurrentGodWeapon.GodWeaponEquipmentData.blessGood[i]);
                if (itemcell == null)
                {
                    continue;
                }
                if (itemcell.data.type == GoodsDataType.Token)
                {
                    if (itemcell.count > MoneyManager.getInstance().GetMoneyValueByType(itemcell.data.goodsId))
                    {
                        blesshow = false;
                        break;
                    }
                }
                else
                {
                    int packageNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemcell.data.goodsId, false);
                    if (itemcell.count > packageNum)
                    {
                        blesshow = false;
                        break;
                    }
                }
            }
        }
        else
        {
            blesshow = false;
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(43, blesshow);

        // Activation is refreshed last, so every call updates all three flags.
        RefreshGodWeaponActivePoint();
    }

    /// <summary>
    /// 刷新神器激活红点
    /// </summary>
    private void RefreshGodWeaponActivePoint()
    {
        // True as soon as an inactive shape has enough of its first activation goods in the bag
        // or, failing that, enough of any one trial goods entry; null or active shapes are
        // skipped.
        bool redshow = false;
        if (mGodWeaponItems != null)
        {
            for (int i = 0; i < mGodWeaponItems.Count; i++)
            {
                ProtoGodWeapon.GodWeaponShapeItem item = mGodWeaponItems[i];
                if (item == null || item.active)
                {
                    continue;
                }
                if (item.tokenAndGoodsItem != null && item.tokenAndGoodsItem.goodses != null && item.tokenAndGoodsItem.goodses.Count > 0)
                {
                    // Only the first activation goods entry is compared.
                    int packageNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.tokenAndGoodsItem.goodses[0].goodsId, false);
                    if (packageNum >= item.tokenAndGoodsItem.goodses[0].number)
                    {
                        redshow = true;
                        break;
                    }
                    else
                    {
                        if (item.tryGoodsItem != null && item.tryGoodsItem.Count > 0)
                        {
                            for (int j = 0; j < item.tryGoodsItem.Count; j++)
                            {
                                int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(item.tryGoodsItem[j].goodsId, false);
                                if (num >= item.tryGoodsItem[j].number)
                                {
                                    redshow = true;
                                    break;
                                }
                            }
                            // The inner break leaves only the trial loop, so this second check is
                            // needed to stop the outer loop.
                            if (redshow)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(60, redshow);
    }
    #endregion
}

/// <summary>
/// 服务器协议包含的数据包装类，包含当前打开神器套装的信息和封灵信息
/// </summary>
public class GodWeaponData
{
    /// <summary>
    /// Nearly every property reads through this: GodWeaponEquipmentData casts itemData.data, so
    /// those properties throw until SetOutfitProcessData has run.
    /// </summary>
    private OutfitProcessData mGodWeaponProcessData;

    public ProtoGodWeapon.GodWeaponStageItem StageItem;
    public ProtoGodWeapon.GodWeaponFenglingItem FengLingItem;
    /// <summary>
    /// Copied from surplusNum; RefreshRedPoint clears the first red point when it is zero or less.
    /// </summary>
    public int RemainTimes;

    public void SetOutfitProcessData(OutfitProcessData data)
    {
        mGodWeaponProcessData = data;
    }

    public void ChangeGodWeapon(int godweaponID)
    {
        // An unknown id keeps the current shape and its name, icon and quality.
        ProtoGodWeapon.GodWeaponShapeItem shape = GodWeaponManager.GetInstance().GetGodWeaponItemByID(godweaponID);
        if (shape != null)
        {
            GodWeaponShape = shape;
        }
    }

    #region prop
    public int GodWeaponID
    {
        get
        {
            return GodWeaponEquipmentData.GodWeaponID;
        }
    }

    public int FengLingLevel
    {
        get
        {
            // Sum of every attribute's current level; for example, levels 3, 4 and 2 give 9, and
            // an empty list gives 0.
            int level = 0;
            for (int i = 0; i < GodWeaponEquipmentData.GodWeaponAttr.Count; i++)
            {
                level += GodWeaponEquipmentData.GodWeaponAttr[i].curLevel;
            }
            return level;
        }
    }

    public List<ProtoGodWeapon.GodWeaponAttrItem> GodWeaponAttrs
    {
        get
        {
            return GodWeaponEquipmentData.GodWeaponAttr;
        }
        set
        {
            GodWeaponEquipmentData.GodWeaponAttr = value;
        }
    }

    public OutfitProcessData GodWeaponOutfitProcess
    {
        get
        {
            return mGodWeaponProcessData;
        }
    }

    public GodWeaponEquipmentData GodWeaponEquipmentData
    {
        get
        {
            // The "as" cast yields null when the cell holds another data type.
            return mGodWeaponProcessData.itemData.data as GodWeaponEquipmentData;
        }
    }

    public bool HaveGod
    {
        get { return GodWeaponShape != null; }
    }

    public ProtoGodWeapon.GodWeaponShapeItem GodWeaponShape
    {
        get
        {
            return GodWeaponEquipmentData.ShapeItem;
        }
        set
        {
            // Copies the shape's id, name, icon and quality into the equipment data. The Name,
            // IconID and Quility setters write both the equipment field and the base item's copy.
            // A null value throws at the next line.
            GodWeaponEquipmentData.ShapeItem = value;
            GodWeaponEquipmentData.GodWeaponID = GodWeaponEquipmentData.ShapeItem.godWeaponId;
            Name = GodWeaponEquipmentData.ShapeItem.godweaponName;
            IconID = GodWeaponEquipmentData.ShapeItem.iconId;
            Quility = GodWeaponEquipmentData.ShapeItem.quality;
        }
    }

    public ProtoGodWeapon.GodWeaponSkillItem Skill
    {
        get
        {
            return GodWeaponEquipmentData.GodWeaponSkill;
        }
        set
        {
            GodWeaponEquipmentData.GodWeaponSkill = value;
        }
    }

    public int IconID
    {
        get
        {
            return GodWeaponEquipmentData.BaseData.commonItem.imageId;
        }
        // Both the equipment data and the base item's copy are written, while the getter reads the
        // base item.
        set
        {
            GodWeaponEquipmentData.imageId = value;
            GodWeaponEquipmentData.BaseData.commonItem.imageId = value;
        }
    }

    public string Name
    {
        get
        {
            return GodWeaponEquipmentData.BaseData.commonItem.name;
        }
        set
        {
            GodWeaponEquipmentData.BaseData.commonItem.name = value;
            GodWeaponEquipmentData.name = value;
        }
    }

    public int Quility
    {
        get
        {
            return GodWeaponEquipmentData.BaseData.commonItem.qualityType;
        }
        set
        {
            GodWeaponEquipmentData.qualityType = value;
            GodWeaponEquipmentData.BaseData.commonItem.qualityType = value;
        }
    }

    /// <summary>
    /// 强化等级
    /// </summary>
    public int StrengLevel
    {
        get
        {
            return GodWeaponEquipmentData.curStrengthLevel;
        }
    }

    /// <summary>
    /// 星级
    /// </summary>
    public int StarLevel
    {
        get
        {
            return GodWeaponEquipmentData.precisionLevel;
        }
    }

    /// <summary>
    /// 祝福等级
    /// </summary>
    public int BlessLevel
    {
        get
        {
            return GodWeaponEquipmentData.curLuck;
        }
    }

    public int BlessPer
    {
        get
        {
            return GodWeaponEquipmentData.CurBlessPer;
        }
    }


    /// <summary>
    /// 宝石信息
    /// </summary>
    public List<ProtoGoodsCommon.GoodsEquipmentGemItem> GemItems
    {
        get
        {
            return GodWeaponEquipmentData.gemList;
        }
    }

    /// <summary>
    /// 宝石属性
    /// </summary>
    public int GemType
    {
        get
        {
            return GodWeaponEquipmentData.gemType;
        }
    }

    /// <summary>
    /// 宝石最大数量
    /// </summary>
    public int GemMaxNumber
    {
        get
        {
            return GodWeaponEquipmentData.gemHoleNum;
        }
    }

    /// <summary>
    /// 神器战斗力
    /// </summary>
    public int BattleScore
    {
        get
        {
            return GodWeaponEquipmentData.score;
        }
        set
        {
            GodWeaponEquipmentData.score = value;
        }
    }

    public Dictionary<int, int> StrengthPropertyDic //强化属性加成
    {
        get
        {
            return GodWeaponEquipmentData.strengthPropertyDic;
        }
    }

    /// <summary>
    /// 品级
    /// </summary>
    public int StageLevel
    {
        get
        {
            return GodWeaponEquipmentData.StageLevel;
        }
        set
        {
            GodWeaponEquipmentData.StageLevel = value;
        }
    }

    /// <summary>
    /// 幸运值信息
    /// </summary>
    public string LuckInfo
    {
        get
        {
            return GodWeaponEquipmentData.LuckInfo;
        }
        set
        {
            GodWeaponEquipmentData.LuckInfo = value;
        }
    }
    #endregion
}
