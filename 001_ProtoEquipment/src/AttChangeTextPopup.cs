/*
 * Turns the owner's OnAttChangeText events into floating combat text. Setup loads three animator
 * controllers and subscribes to the event. Each event builds a pooled text object: GetContent
 * picks the string, GetPopUpFont picks the style, and StartPop plays it with either the left
 * controller or a side-dependent one from SelectController. Update reaps finished items back into
 * static pools that every instance shares, and OnRemove reaps all of them at once. mCaster is
 * rewritten on every event and then read by SelectController, SetupTween and Update.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 飘血数字
/// </summary>
public class AttChangeTextPopup : ACharacterHudItem
{
    #region define
    //static string + - x 
    public static string mNormalContent = "{0}";
    /// <summary>
    /// Each content string is either a fixed text or a string.Format pattern. The letter prefixes
    /// reach the label unchanged, and {0} receives the absolute value, so -250 with
    /// mCriticalContent becomes "s250".
    /// </summary>
    public static string mEvadeContent = "y";
    public static string mIMMuneContent = "z";
    public static string mAbsorbContent = "w";
    public static string mSilenceContent = "l";
    public static string mDizzleContent = "d";
    public static string mFixContent = "f";
    public static string mCriticalContent = "s{0}";
    public static string mBabyContent = "v{0}";
    public static string mFellowContent = "x{0}";
    public static string mKillContent = "k{0}";
    public static string mHealContent = "t+{0}";
    public static string mPetsContent = "c{0}";

    //size type
    private const int SIZE_TYPE_REPEATED = 0;
    /// <summary>
    /// Size codes arrive as the size argument of the event. GetContent handles only these four; any
    /// other code falls through to mNormalContent.
    /// </summary>
    private const int SIZE_TYPE_NORMAL = 1;
    private const int SIZE_TYPE_CRITICAL = 2;
    private const int SIZE_TYPE_KILL = 3;

    //color type
    private const int COLOR_TYPE_NORMAL = 0;
    /// <summary>
    /// Color codes arrive as the type argument. For COLOR_TYPE_SPECIAL, value is not an amount but
    /// one of the special codes below. COLOR_TYPE_RESTORE_VP has no case of its own and gets the
    /// plain format.
    /// </summary>
    private const int COLOR_TYPE_SKILL = 1;
    private const int COLOR_TYPE_BEHIT = 2;
    private const int COLOR_TYPE_HEAL = 3;
    private const int COLOR_TYPE_RESTORE_MP = 4;
    private const int COLOR_TYPE_RESTORE_VP = 5;
	private const int COLOR_TYPE_SPECIAL = 6;
	
	// special enum
	private const int SPECIAL_VALUE_EVADE = 1;
	/// <summary>
	/// These codes are read only when type is COLOR_TYPE_SPECIAL and size is SIZE_TYPE_NORMAL.
	/// EVADE, RESIST and BLOCK all map to mEvadeContent. Any unlisted value is formatted as a plain
	/// number.
	/// </summary>
	private const int SPECIAL_VALUE_RESIST = 2;
	private const int SPECIAL_VALUE_IMMUNE = 3;
	private const int SPECIAL_VALUE_ABSORB = 4;
	private const int SPECIAL_VALE_BLOCK = 5;
	private const int SPECIAL_VALE_FIX = 6;
	private const int SPECIAL_VALE_SILENCE = 7;
	private const int SPECIAL_VALE_DIZZLE = 8;

    //text type
    public enum PopupFontType
    {
        /// <summary>
        /// GetPopUpFont selects one of these and passes it to StartPop. The last three members take
        /// the implicit values 2, 3 and 4.
        /// </summary>
        RoleCombat = 0,
        FellowCombat = 1,
        HpAddFont,
        RoleAttacked,
        CritCombat
    }
    #endregion

    #region variables
    /// <summary>
    /// The character this HUD item belongs to, set in Setup. mCaster is the caster from the latest
    /// event, and SelectController or SetupTween may replace it with a substitute.
    /// </summary>
    private XBActorCharacter mOwner;
    private XBActorCharacter mCaster;

    /// <summary>
    /// Instantiated by CreateTextItem only when the text pool is empty or yields a destroyed entry.
    /// </summary>
    public GameObject popupPrefab;
    public GameObject spritePopupPrefab;

    /// <summary>
    /// popupList holds the items still animating. toRemove is a scratch list that lets items be
    /// removed after enumeration, because removing from a LinkedList while iterating it with
    /// foreach throws InvalidOperationException.
    /// </summary>
    private LinkedList<PopupItem> popupList = new LinkedList<PopupItem>();
    private List<PopupItem> toRemove = new List<PopupItem>();

    //text pool
    private static Queue<GameObject> mTextItemPool = new Queue<GameObject>();
    /// <summary>
    /// Both pools are static, so objects returned by one popup instance can be reused by another.
    /// They survive OnRemove and are destroyed only in ClearTextItemPool.
    /// </summary>
    private static Queue<GameObject> mSpriteItemPool = new Queue<GameObject>();

    /// <summary>
    /// 左飘动画播放控制器
    /// </summary>
    private RuntimeAnimatorController mLeftTxtAnim = null;
    /// <summary>
    /// 随从左飘动画控制器
    /// </summary>
    private RuntimeAnimatorController mFellowLeftTxtAnim = null;
    /// <summary>
    /// 随从右飘动画控制器
    /// </summary>
    private RuntimeAnimatorController mFellowRightTxtAnim = null;

    #endregion


    public override void Setup(IHUDOwner character)
    {
        // Loaded anew on every Setup. A path that does not load to a RuntimeAnimatorController
        // leaves the field null, and that null is later handed to StartPop.
        mLeftTxtAnim = Resources.Load("attChange/text_lable1") as RuntimeAnimatorController;
        mFellowLeftTxtAnim = Resources.Load("attChange/text_lable_fellow_left") as RuntimeAnimatorController;
        mFellowRightTxtAnim = Resources.Load("attChange/text_lable_fellow_right") as RuntimeAnimatorController;
        // Setup requires an XBActorCharacter. For any other type the as cast gives null, and the
        // subscription on the next line throws NullReferenceException.
        this.mOwner = character as XBActorCharacter;
        this.mOwner.OnAttChangeText += HandleOnAttChangeText;
    }

    /// <summary>
    /// 攻击属性结果生成字体
    /// </summary>
    /// <param name="type">类型</param>
    /// <param name="size">0,普通，1大字，2暴击</param>
    /// <param name="value">伤害</param>
    /// <param name="caster">施法者</param>
    private void HandleOnAttChangeText(int type, int size, int value, XBActorCharacter caster)
    {
        // The new item is already playing when it is queued. Update removes it once its IsDone
        // turns true.
        PopupItem item = CreateTextItemNew(type, size, value, caster);
        popupList.AddLast(item);
    }

    public override HudType type
    {
        get { return HudType.Popup; }
    }

    public override void OnRemove()
    {
        // The handler is unsubscribed first so no new item can arrive during teardown. Every live
        // item, finished or not, goes back to its pool.
        mOwner.OnAttChangeText -= HandleOnAttChangeText;
        foreach (PopupItem item in popupList)
        {
            toRemove.Add(item);
        }
        foreach (PopupItem item in toRemove)
        {
            popupList.Remove(item);
            DestroyItem(item);
        }
        toRemove.Clear();
    }

    public override float Height
    {
        get
        {
            // This item reports zero height and position 0 to the HUD that hosts it.
            return 0;
        }
    }

    public override int Pos
    {
        get
        {
            return 0;
        }
    }

    private void Update()
    {
        // Finished items are collected first and removed in a second pass, then the scratch list
        // is cleared for the next frame.
        if (popupList.Count > 0)
        {
            foreach (PopupItem item in popupList)
            {
                if (item.IsDone)
                {
                    toRemove.Add(item);
                }
            }
            foreach (PopupItem item in toRemove)
            {
                popupList.Remove(item);
                DestroyItem(item);
            }
            toRemove.Clear();
        }
        else if (mCaster != null && mCaster == RoleCharacter.GetInstance() && false == SteinSceneCamManager.GetInstance().mainCamera._SkillRoleCamera.gameObject.activeSelf
            && mOwner != null && mOwner.CharacterView != null && mOwner.CharacterView.gameObject.layer == 22)
        {
            // This runs only while nothing is floating. If the last caster is the player role, the
            // skill camera object is inactive, and the owner's view is still on layer 22, the view
            // and its children are moved back to mOwner.Layer.
            NGUITools.SetLayer(mOwner.CharacterView.gameObject, mOwner.Layer);
        }
    }
    #region utility
    /// <summary>
    /// 右飘动画根据角色在屏幕左右，选择右飘动画的左边右飘和对象左边右飘
    /// </summary>
    /// <returns></returns>
    private RuntimeAnimatorController SelectController()
    {
        // The controller is chosen by comparing the screen x of the caster's HUD point with that
        // of this item's parent. For example, a caster at x=800 and an owner at x=400 give a
        // difference of 400 > 0, so mFellowLeftTxtAnim is used. A missing HUD, an unknown position
        // or any exception falls back to mFellowRightTxtAnim; the exception is also logged.
        try
        {
            // Without a caster, a non-role owner is compared against the player role, and a role
            // owner against its target. A self-cast by the player role is also replaced by the
            // target. These substitutions are written to the mCaster field, so they persist.
            if (mCaster == null)
            {
                if (!(mOwner is RoleCharacter))
                {
                    mCaster = RoleCharacter.GetInstance();
                }
                else if (mOwner.Target != null)
                {
                    mCaster = mOwner.Target;
                }
            }
            else if (mCaster == mOwner && mCaster == RoleCharacter.GetInstance() && mOwner.Target != null)
            {
                mCaster = mOwner.Target;
            }

            CharacterHudUI hud = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.UI_MAIN) as CharacterHudUI;
            if (null != hud)
            {
                Vector3 pos = Vector3.zero;
                if (hud.GetCharacterHudPos(mCaster, out pos))
                {
                    Vector3 casterPos = SteinSceneCamManager.GetInstance().MainCamera._camera.WorldToScreenPoint(pos);
                    // The owner's position is read from the parent transform, so this component's
                    // object must be parented.
                    Vector3 ownerPos = SteinSceneCamManager.GetInstance().MainCamera._camera.WorldToScreenPoint(this.transform.parent.position);

                    // The test is strict: equal x values pick the right controller.
                    if (casterPos.x - ownerPos.x > 0)
                    {
                        return mFellowLeftTxtAnim;
                    }

                    return mFellowRightTxtAnim;
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError("pop text error " + e.ToString());
        }

        return mFellowRightTxtAnim;
    }

    /// <summary>
    /// Critical hits get a SimplePopupTween with scale 1 for the role and 1.2 otherwise. Everything
    /// else gets a DirectPopupTween with scale 0.75 or 1, rising at 130 units per second. When the
    /// caster's HUD point is known, 150 units of sideways speed are added; a caster to the right
    /// (positive difference) yields a speed of (-150, 130, 0), so the text moves away from the
    /// caster.
    /// </summary>
    private PopupTween SetupTween(int sizeType)
    {
        if (mCaster == null)
        {
            if (!(mOwner is RoleCharacter))
            {
                mCaster = RoleCharacter.GetInstance();
            }
            else if (mOwner.Target != null)
            {
                mCaster = mOwner.Target;
            }
        }

        if (sizeType == SIZE_TYPE_CRITICAL)
        {
            return new SimplePopupTween() { mScale = (mOwner is RoleCharacter) ? 1f : 1.2f };
        }

        DirectPopupTween directTween = new DirectPopupTween();
        directTween.mScale = (mOwner is RoleCharacter) ? .75f : 1f;
        directTween.speed = Vector3.up * 130;

        if (mCaster != null)
        {
            CharacterHudUI hud = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.UI_MAIN) as CharacterHudUI;
            if (null != hud)
            {
                Vector3 pos = Vector3.zero;
                if (hud.GetCharacterHudPos(mCaster, out pos))
                {
                        Vector3 casterPos = SteinSceneCamManager.GetInstance().MainCamera._camera.WorldToScreenPoint(pos);
                        Vector3 ownerPos = SteinSceneCamManager.GetInstance().MainCamera._camera.WorldToScreenPoint(this.transform.parent.position);

                        directTween.speed += (casterPos.x - ownerPos.x > 0) ? -150 * Vector3.right : 150 * Vector3.right;
                }
            }
        }

        return directTween;
    }

    /// <summary>
    /// 清空对象池，用于回场景逻辑
    /// </summary>
    public static void ClearTextItemPool()
    {
        // Only pooled, inactive objects are destroyed. Items still in any popupList are returned
        // later into the now-empty pools.
        while (mTextItemPool.Count != 0)
        {
            GameObject go = mTextItemPool.Dequeue();
            GameObject.Destroy(go);
        }
        while (mSpriteItemPool.Count != 0)
        {
            GameObject go = mSpriteItemPool.Dequeue();
            GameObject.Destroy(go);
        }
    }

    /// <summary>
    /// 从对象池取飘字对象
    /// </summary>
    /// <param name="prefab"></param>
    /// <returns></returns>
    private static GameObject CreateTextItem(GameObject prefab)
    {
        // Unity's overloaded == reports a destroyed pooled object as null, so a fresh instance
        // replaces it. A reused object comes back inactive, and the caller activates it.
        if (mTextItemPool.Count == 0)
        {
            return GameObject.Instantiate(prefab);
        }
        GameObject item = mTextItemPool.Dequeue();
        if (item == null)
            return GameObject.Instantiate(prefab);

        return item;
    }
    
    /// <summary>
    /// 销毁对象
    /// </summary>
    /// <param name="item"></param>
    private static void DestroyItem(PopupItem item)
    {
        // Deactivating and detaching the object stops it from following the HUD while pooled.
        // PopupTextItem instances go to the text pool, and every other PopupItem goes to the
        // sprite pool.
        item.gameObject.SetActive(false);
        item.transform.parent = null;
        if (item is PopupTextItem)
        {
            mTextItemPool.Enqueue(item.gameObject);
        }
        else
        {
            mSpriteItemPool.Enqueue(item.gameObject);
        }
    }

    private static GameObject CreateSpriteItem(GameObject prefab)
    {
        // A pooled object is reactivated before it is returned. A new instance is returned exactly
        // as instantiated.
        if(mSpriteItemPool.Count == 0)
        {
            return GameObject.Instantiate(prefab);
        }
        GameObject item = mSpriteItemPool.Dequeue();
        item.SetActive(true);
        return item;
    }
    #endregion

    /// <summary>
    /// 创建飘字
    /// </summary>
    private PopupItem CreateTextItemNew(int type, int sizeType, int value, XBActorCharacter caster)
    {
        // Font and content use the caster argument. mCaster is set only afterwards, so that
        // SelectController sees this event's caster.
        PopupFontType fontType = GetPopUpFont(type, sizeType, caster, mOwner);

        GameObject itemGameobject = null;
        PopupItem popupItem = null;
        string content = GetContent(type, sizeType, value, caster, mOwner);

        this.mCaster = caster;

        //text
        itemGameobject = AttChangeTextPopup.CreateTextItem(popupPrefab);
        popupItem = SteinGeneralUtils.EnsureComponent<PopupTextItem>(itemGameobject);
      
        SteinGeneralUtils.EnsureComponent<UIWidget>(itemGameobject).mCheckAlpha = true;

        // A reused object may carry the previous item's transform. It is reset after parenting, so
        // it starts at this HUD point with unit scale and takes this object's layer.
        NGUITools.SetLayer(itemGameobject, this.gameObject.layer);
        itemGameobject.transform.parent = this.transform;
        itemGameobject.transform.localRotation = Quaternion.identity;
        itemGameobject.transform.localPosition = Vector3.zero;
        itemGameobject.transform.localScale = Vector3.one;
        itemGameobject.SetActive(true);

        popupItem.AutoAssembleUI(false);

        // FellowCombat, HpAddFont and RoleAttacked text use the side-dependent controller.
        // RoleCombat and CritCombat use mLeftTxtAnim.
        if (fontType == PopupFontType.FellowCombat || fontType == PopupFontType.HpAddFont || fontType == PopupFontType.RoleAttacked)
        {
            popupItem.StartPop(content, fontType, SelectController());
        }
        else
        {
            popupItem.StartPop(content, fontType, mLeftTxtAnim);
        }
       
        return popupItem;
    }

    /// <summary>
    /// 根据传进来的数据获取飘字内容
    /// </summary>
    private string GetContent(int type, int sizeType, int value, XBActorCharacter pCaster, XBActorCharacter pOwner)
    {
		// Unless the type is special, a caster that is the player's fellow or pet (by ParentId),
		// or a baby whose own CharacterId equals the role's, overrides both size and color. The
		// first match wins: a value of -80 from the role's pet becomes "c80".
		if(type != COLOR_TYPE_SPECIAL)
		{
			if (pCaster != null && pCaster is XBFellowCharacter && (pCaster as XBFellowCharacter).FellowModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId))
	        {
	           return string.Format(mFellowContent, Mathf.Abs(value));
	        }
	
	        if (pCaster != null && pCaster is XBBabyCharacter && pCaster.CharacterId.Equals(RoleCharacter.GetInstance().CharacterId))
	        {
	           return string.Format(mBabyContent, Mathf.Abs(value));
	        }
	
	        //伙伴
	        if (pCaster != null && pCaster is XBPetsCharacter && (pCaster as XBPetsCharacter).PetsModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId))
	        {
	            return string.Format(AttChangeTextPopup.mPetsContent, Mathf.Abs(value));
	        }
		}
        
        // Example: type 3 (heal) with size 1 and value -300 gives "t+300". A role owner never gets
        // the critical or kill prefix; its crit hit of 500 is just "500".
        switch (sizeType)
        {
            case SIZE_TYPE_REPEATED:
                if (type == COLOR_TYPE_HEAL)
                {
                    return string.Format(mHealContent, Mathf.Abs(value));
                }
                return string.Format(mNormalContent, Mathf.Abs(value));

            case SIZE_TYPE_CRITICAL:
                if (pOwner is RoleCharacter)
                {
                    return string.Format(mNormalContent, Mathf.Abs(value));
                }
                return string.Format(mCriticalContent, Mathf.Abs(value));

            case SIZE_TYPE_KILL:
                if (pOwner is RoleCharacter)
                {
                    return string.Format(mNormalContent, Mathf.Abs(value));
                }
                return string.Format(mKillContent, Mathf.Abs(value));

            case SIZE_TYPE_NORMAL:
                switch (type)
                {
                    case COLOR_TYPE_HEAL:
                        return string.Format(mHealContent, Mathf.Abs(value));
                    case COLOR_TYPE_NORMAL:
                    case COLOR_TYPE_SKILL:
                    case COLOR_TYPE_BEHIT:
                    case COLOR_TYPE_RESTORE_MP:
                        return string.Format(mNormalContent, Mathf.Abs(value));
                    case COLOR_TYPE_SPECIAL:
						// Special codes are reached only through SIZE_TYPE_NORMAL. With any other
						// size the code is formatted as a number: type 6, size 2 and value 1 on a
						// non-role owner gives "s1".
						switch(value)
						{
							case SPECIAL_VALUE_EVADE:
								return mEvadeContent;
							case SPECIAL_VALUE_RESIST:
								return mEvadeContent;
							case SPECIAL_VALUE_IMMUNE:
								return mIMMuneContent;
							case SPECIAL_VALUE_ABSORB:
								return mAbsorbContent;
							case SPECIAL_VALE_BLOCK:
								return mEvadeContent;
							case SPECIAL_VALE_FIX:
								return mFixContent;
							case SPECIAL_VALE_SILENCE:
								return mSilenceContent;
							case SPECIAL_VALE_DIZZLE:
								return mDizzleContent;
						}
						// An unlisted special value breaks out of both switches and reaches the
						// plain format at the end.
						break;
                }
                break;
        }
      
        // Also reached for unknown size codes and for color codes without a case, such as
        // RESTORE_VP with size NORMAL.
        return string.Format(mNormalContent, Mathf.Abs(value));
    }

    /// <summary>
    /// 根据传进来的数据获取飘字样式
    /// </summary>
    private PopupFontType GetPopUpFont(int type, int sizeType, XBActorCharacter pCaster, XBActorCharacter pOwner)
    {
        // Priority runs from top to bottom: an owned companion caster, then a role owner (heal or
        // attacked), then critical or kill size, then heal, and otherwise RoleCombat. A crit on
        // the role therefore shows as RoleAttacked. Unlike GetContent, the companion checks here
        // apply to the special type as well.
        PopupFontType fontType = PopupFontType.RoleCombat;
        if (pCaster != null && pCaster is XBFellowCharacter && (pCaster as XBFellowCharacter).FellowModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId))
        {
            fontType = PopupFontType.FellowCombat;
        }
        else if (pCaster != null && pCaster is XBBabyCharacter && pCaster.CharacterId.Equals(RoleCharacter.GetInstance().CharacterId))
        {
            fontType = PopupFontType.FellowCombat;
        }
        //伙伴
        else if (pCaster != null && pCaster is XBPetsCharacter && (pCaster as XBPetsCharacter).PetsModel.ParentId.Equals(RoleCharacter.GetInstance().CharacterId))
        {
            fontType = PopupFontType.FellowCombat;
        }
        else if (pOwner is RoleCharacter)
        {
            //加血是青色字体
            if (type == COLOR_TYPE_HEAL)
            {
                fontType = PopupFontType.HpAddFont;
            }
            //角色被攻击的字体是黄色
            else
            {
                fontType = PopupFontType.RoleAttacked;
            }
        }
        else if (sizeType == SIZE_TYPE_CRITICAL || sizeType == SIZE_TYPE_KILL)
        {
            fontType = PopupFontType.CritCombat;
        }
        else if (type == COLOR_TYPE_HEAL)
        {
            fontType = PopupFontType.HpAddFont;
        }
        else
        {
            fontType = PopupFontType.RoleCombat;
        }
        return fontType;
    }

    /// <summary>
    /// Each character of the decimal text is shifted by offset; the (byte) cast keeps only its low
    /// 8 bits. With offset 1, the value 12 becomes "23", and a leading '-' is shifted too.
    /// </summary>
    private string GetStrByCharOffset(int value, byte offset)
    {
        char[] charArray = value.ToString().ToCharArray();
        char[] charArray2 = new char[charArray.Length];
        for (int i = 0; i < charArray.Length; i++)
        {
            charArray2[i] = (char)((byte)charArray[i] + offset);
        }
        return new string(charArray2);
    }

    protected enum PopupTweenType
    {
        SimplePopup = 0,
        PopToTopRight,
        PopToButtomLeft,
    }

    /// <summary>
    /// The owner field must be set before Start. Start records the start time, applies mScale, and
    /// caches the first UILabel and UISprite among active children. A subclass's Update is the only
    /// place IsDone becomes true.
    /// </summary>
    public abstract class PopupTween
    {
        public Transform owner;

        protected bool mIsDone;
        protected bool mActive;
        protected float mStartTime;

        protected UILabel mLabel;
        protected UISprite mSprite;

        public bool IsDone
        {
            get { return mIsDone; }
        }

        public float mScale = 1f;

        protected PopupTween()
        { }

        public virtual void Start()
        {
            mStartTime = Time.time;
            mActive = true;
            mIsDone = false;

            owner.transform.localScale = mScale * Vector3.one;
            mLabel = owner.GetComponentInChildren<UILabel>();
            mSprite = owner.GetComponentInChildren<UISprite>();
        }

        public abstract void Update();
    }

    public class SimplePopupTween : PopupTween
    {
        public float mPopSpeed;

        /// <summary>
        /// Timeline in seconds. From 0 to 0.11, the text grows from 0.01 to mScale while rising at
        /// 500 per second. From 0.11 to 0.31 it holds still. From 0.31 to 0.65 it fades from 1 to
        /// 0.1 while rising at 70 per second, and at 0.65 it is done.
        /// </summary>
        public float mLifeTime = .65f;
        public float mScaleTime = .11f;
        public float mFadeTime = .31f;

        public override void Start()
        {
            base.Start();
            if (mLabel != null)
            {
                mLabel.alpha = 1;
            }
            if (mSprite != null)
            {
                mSprite.alpha = 1;
            }
            // base.Start must run first, because it fetches the label and sprite and applies
            // mScale. This line then overrides that scale so the grow phase starts small.
            owner.localScale = Vector3.one * 0.01f;
        }

        public override void Update()
        {
            if (!mActive)
                return;
            float delta = (Time.time - mStartTime);
            float realDelta = Time.time - (mStartTime + mFadeTime);
            if (delta >= mLifeTime)
            {
                mActive = false;
                mIsDone = true;
            }
            else if (delta > this.mFadeTime)
            {
                // Example: at delta 0.48, realDelta is 0.17 and 0.17 / 0.34 = 0.5, so alpha is
                // 0.55.
                float result = Mathf.Lerp(1f, .1f, realDelta / (mLifeTime - mFadeTime));
                if (mLabel != null)
                {
                    mLabel.alpha = result;
                }
                if (mSprite != null)
                {
                    mSprite.alpha = result;
                }
                owner.localPosition += Vector3.up * 70f * Time.deltaTime;
            }
            else if (delta < mScaleTime)
            {
                owner.localPosition += Vector3.up * 500f * Time.deltaTime;
                owner.localScale = Vector3.one * Mathf.Lerp(0.01f, mScale, delta / mScaleTime);
            }
        }
    }

    /// <summary>
    /// The text moves at the full speed for 0.35 seconds, then at half speed while fading from 0.35
    /// to 0.65. Movement is scaled by Time.deltaTime, so it is frame-rate independent.
    /// </summary>
    public class DirectPopupTween : PopupTween
    {
        public Vector3 speed;

        public float mLifeTime = .65f;
        public float mFadeTime = .35f;

        public override void Start()
        {
            base.Start();
            if (mLabel != null)
            {
                mLabel.alpha = 1;
            }
            if (mSprite != null)
            {
                mSprite.alpha = 1;
            }
        }

        public override void Update()
        {
            if (!mActive)
                return;
            float delta = (Time.time - mStartTime);
            float realDelta = Time.time - (mStartTime + mFadeTime);
            if (delta >= mLifeTime)
            {
                mActive = false;
                mIsDone = true;
            }
            else if (delta > this.mFadeTime)
            {
                // Example: at delta 0.5, realDelta 0.15 / 0.3 = 0.5, giving alpha 0.55. The alpha
                // is never raised back once done, so the last frame's value (near 0.1) remains
                // until the item is pooled.
                float result = Mathf.Lerp(1f, .1f, realDelta / (mLifeTime - mFadeTime));
                if (mLabel != null)
                {
                    mLabel.alpha = result;
                }
                if (mSprite != null)
                {
                    mSprite.alpha = result;
                }
                owner.localPosition += speed * Time.deltaTime / 2f;
            }
            else
            {
                owner.localPosition += speed * Time.deltaTime;
            }
        }
    }
}
