/*
 * Drives a character's health bar. OnPostWidgetAssemble caches the slider and its foreground
 * sprite, and Setup subscribes to relation changes so the bar is recolored for enemies.
 * RefreshTime and ActiveTime show the bar and set a hide deadline. Update writes CurHp/MaxHp each
 * frame and hides the bar after the deadline, except for the role's current target or a
 * GameRolePlayer.
 */
using UnityEngine;

public class HpProgressBar:ACharacterHudItem
{
    #region --- variables ---

    /// <summary>
    /// In seconds, added to Time.time.
    /// </summary>
    private const float VISIABLE_DURATION = 5;

    private ProgressBarWidget hpBar;
    private UISprite hpForegroundBg;
    private XBActor mOwner;
    private float visiableTime = 0;

    /// <summary>
    /// 设置血条是否显示，提升性能
    /// </summary>
    private bool mVisable = false;

    #endregion


    /// <summary>
    /// The bar and sprite must be cached here before Setup, RefreshTime or ActiveTime runs, since
    /// those methods use them.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.Type == SteinUIWidgetType.SLIDER)
        {
            hpBar = widget as ProgressBarWidget;
            hpForegroundBg = widget.widgetGo.GetComponent<UIProgressBar>().foregroundWidget.GetComponent<UISprite>();
        }
    }

    public override void Setup(IHUDOwner character)
    {
        mOwner = (character as ASteinCharacterBase).CharacterModel as XBActor;
        if (null != mOwner)
        {
            // Removing before adding keeps a repeated Setup from subscribing twice.
            mOwner.OnRelationChange -= OnRelationChange;
            mOwner.OnRelationChange += OnRelationChange;
        }
    }

    void OnRelationChange(int curValue)
    {
        if (null != mOwner)
        {
            // The argument is not read. Enemies get "hp_fore"; every other relation gets
            // "hp_green".
            if (mOwner.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                hpForegroundBg.spriteName = "hp_fore";
            }
            else
            {
                hpForegroundBg.spriteName = "hp_green";
            }
        }
    }

    public override void OnRemove()
    {
        if (mOwner != null)
        {
            mOwner.OnRelationChange -= OnRelationChange;
        }

        mOwner = null;
    }

    /// <summary>
    /// 被攻击时刷新Time
    /// </summary>
    public void RefreshTime()
    {
        // Each hit pushes the deadline to five seconds from now.
        visiableTime = Time.time + VISIABLE_DURATION;
        mVisable = true;
        hpBar.widgetGo.SetActive(true);

        if (null != mOwner)
        {
            if (mOwner.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                hpForegroundBg.spriteName = "hp_fore";
            }
            else
            {
                hpForegroundBg.spriteName = "hp_green";
            }
        }
    }

    /// <summary>
    /// 激活血条
    /// </summary>
    public void ActiveTime()
    {
        // A deadline that has passed, or lies more than five seconds ahead, is reset to now. The
        // bar then hides on the next Update unless the owner is the role's target. A deadline at
        // now+3, for example, is kept.
        if (visiableTime < Time.time || visiableTime > (Time.time + VISIABLE_DURATION))
        {
            visiableTime = Time.time;
        }
        mVisable = true;
        hpBar.widgetGo.SetActive(true);
        if (null != mOwner)
        {
            if (mOwner.Relation == ACTOR_RELATION.ACTOR_RELATION_ENEMY)
            {
                hpForegroundBg.spriteName = "hp_fore";
            }
            else
            {
                hpForegroundBg.spriteName = "hp_green";
            }
        }

    }

    void Update()
    {
        if (mVisable)
        {
            float curHp = mOwner.CurHp;
            float maxHp = mOwner.MaxHp;
            // A non-positive MaxHp hides the bar and avoids dividing by zero.
            if (maxHp <= 0)
            {
                mVisable = false;
                hpBar.widgetGo.SetActive(false);
                return;
            }

            hpBar.Value = curHp / maxHp;

            // A GameRolePlayer's bar keeps updating and is never hidden by time.
            if (mOwner is GameRolePlayer)
            {
                return;
            }

            if (Time.time >= visiableTime)
            {
                if (RoleCharacter.GetInstance().Target == null ||
                    mOwner != RoleCharacter.GetInstance().Target.ActorModel)
                {
                    mVisable = false;
                    // With notShowHp equal to 2, the widget stays active but mVisable is false, so
                    // its value is no longer updated.
                    if (mOwner.notShowHp != 2)
                    {
                        hpBar.widgetGo.SetActive(false);
                    }

                }
            }
        }
    }

    public override float Height
    {
        get
        {
            // The bar takes 20 units of height only while visible.
            return mVisable ? 20 : 0;
        }
    }

    public override int Pos
    {
        get { return 2; }
    }

    public override HudType type
    {
        get { return HudType.HpBar; }
    }
}
