/*
 * Popup listing every relationship phase, with the current partner's phase marked. Assembly loads
 * FellowHeartHelpTemplate as the row prefab for the Contain widget. OnOpenComplete builds one row
 * per entry in NpcRelationManager.mPhases and finds the phase for the current partner's ship
 * value. It focuses that row, scrolls the list to the top or bottom, and replays the fade tween.
 */
using System;
using ProtoPartner;
using ProtoRelationship;

public class FellowHeartHelpUI : ASteinUIBase
{
    private TweenAlpha mTween;
    private ContainerWidget mContain;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                mTween = widget.widgetGo.GetComponent<TweenAlpha>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                // The row template is set as the container prefab once, so that every later
                // SetContents call can create rows from it.
                FellowHeartHelpTemplate consumeTemplate = this.Module.LoadGameObject("FellowHeartHelpTemplate").EnsureComponent<FellowHeartHelpTemplate>();
                mContain.SetPrefab(consumeTemplate);
                break;
        }
    }
    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Rows are rebuilt each time opening finishes and are repositioned before the loop below
        // reads them by index.
        mContain.SetContents(NpcRelationManager.GetInstance().mPhases.ToArray());
        mContain.container.Reposition();
        PartnerBaseItem fellow = FellowManager.GetInst().GetCurFellow();
        // The scroll view is the component on the container's parent.
        UIScrollView pDragScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(fellow.relationshipItem.shipValue);
        for (int i = 0; i < mContain.container.Count; i++)
        {
            FellowHeartHelpTemplate child = mContain.container.GetItem(i) as FellowHeartHelpTemplate;
            // Rows are built from mPhases in order, so row i belongs to phase i. Each row is
            // matched by phase name: the match gets focus, and every other row is cleared so a
            // reused row keeps no old marker.
            if (phase.name.Equals(NpcRelationManager.GetInstance().mPhases[i].name))
            {
                child.mFocus.SetActive(true);
                // A match at index 6 or later scrolls to the bottom (drag amount 1), and an
                // earlier one scrolls to the top. For example, index 7 goes to the bottom and
                // index 2 to the top.
                if (i >= 6)
                {
                    pDragScrollView.SetDragAmount(0, 1, false);
                }
                else
                {
                    pDragScrollView.SetDragAmount(0, 0, false);
                }
            }
            else
            {
                child.mFocus.SetActive(false);
            }
        }
        //动画
        mTween.enabled = true;
        // The fade restarts from its beginning on every open.
        mTween.ResetToBeginning();
    }
    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    //关闭
    public void OnClickClose()
    {
        this.SelfClose();
    }

}
