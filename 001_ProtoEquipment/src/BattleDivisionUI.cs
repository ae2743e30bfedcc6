/*
 * Shows an arena division promotion. OnStart takes the new score, and OnOpenComplete first draws
 * the division reached at one point less. Two seconds later it redraws the division at the full
 * score and plays a particle effect on the newest lit star. Close clicks are ignored until that
 * second draw has run.
 */
using UnityEngine;

public class BattleDivisionUI : ASteinUIBase {
    private ContainerWidget mStars;
    private UILabel mNameLabel;
    private UISprite mIcon;

    private int mScore;
    private bool mIsClose = false;
    private Division mDivision;

    private ParticleEffectProxy mStarEffect;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Name":
            mNameLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
            case "Icon":
            mIcon = widget.widgetGo.GetComponent<UISprite>();
            break;
            case "Stars":
            mStars = widget as ContainerWidget;
            break;
        }
    }

    public override string DefaultLayer {
        get { return "main"; }
    }

    public override string Displayer {
        get { return "Main"; }
    }

    public override void OnStart(object param = null) {
        // param must be a boxed int, or the cast throws.
        mScore = (int)param;
    }

    public override void OnOpenBegin() {
        
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        // Refresh needs non-null divisions, so both the score and the score minus one must meet
        // the first threshold in Battle1v1Data.
        Division oldDivison = Battle1v1Data.GetInstance().GetDivision(mScore - 1);
        mDivision = Battle1v1Data.GetInstance().GetDivision(mScore);
        Refresh(oldDivison);
        // Invoke finds the method by its name string, so renaming RefreshCurDivision would
        // silently skip the delayed step.
        Invoke("RefreshCurDivision", 2f);
    }

    public override void OnStop(object param = null) {
        if (mStarEffect != null) {
            mStarEffect = null;
        }
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
        GameObject starObj = Module.LoadGameObject("STAR_ITEM");
        BattleStarItem star = SteinGeneralUtils.EnsureComponent<BattleStarItem>(starObj);
        mStars.SetPrefab(star);
    }

    /// <summary>
    /// Ignored until RefreshCurDivision sets mIsClose, so the UI cannot close before the final
    /// state is shown.
    /// </summary>
    public void OnClickClose() {
        if (!mIsClose) {
            return;
        }
        SelfClose();
    }

    /// <summary>
    /// The division gets mStarMax stars: stars 1 to mIndex get data 1 and the rest 0, so max 5 with
    /// index 3 gives 1,1,1,0,0. With the effect on, zero-based item mIndex-1 is the last lit star,
    /// so an mIndex of 0 requests item -1.
    /// </summary>
    private void Refresh(Division division, bool isPlayEffect = false) {
        mIcon.spriteName = Battle1v1Data.GetInstance().GetDivisionIcon(division.mType);
        mIcon.MakePixelPerfect();

        mNameLabel.text = division.Name();

        int i = division.mStarMax;
        mStars.container.Clear();
        for (int j = 1; j <= i; j++) {
            mStars.container.AddItem(j <= division.mIndex ? 1 : 0);
        }
        mStars.container.Reposition();

        if (isPlayEffect == false) {
            return;
        }
        BattleStarItem star = mStars.container.GetItem(division.mIndex - 1) as BattleStarItem;
        mStarEffect = new ParticleEffectProxy(star.gameObject);
        mStarEffect.SetAttachToPanel(true);
        mStarEffect.Play("23281", false);
    }

    void RefreshCurDivision() {
        Refresh(mDivision, true);
        mIsClose = true;
    }
}
