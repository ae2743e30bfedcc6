/*
 * Gift box reward screen. It shows the manager's item cells as GiftBoxItem cards, spins a light,
 * plays the opening and title effects, and flips every card once the entry animation ends. OnStart
 * hides other UI while this dialog is up; OnStop reverses that, terminates both effects and
 * detaches from the container animation. When ContainerAnimHelper reports all items done,
 * ContainAnimCompelte asks each card to Turn, which swaps it to its decomposed goods where the
 * manager holds some. The confirm button closes the screen and clears the manager's state.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using ProtoPartner;

public class OpenGiftBoxUI : ASteinUIBase {

    private ContainerWidget mContain;
    private ContainerAnimHelper mContainAnim;

    private GameObject mLightgo;
    private TweenRotation mTweenRotate;

    private GameObject mEffect;
    private ParticleEffectProxy effectProxySucc = null;
    private GameObject mTitle;
    private ParticleEffectProxy mTitleEffect = null;

    private ProtoGoods.C0518_GoodsBoxNotifyMessage mMsg0518;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Light":
                {
                    mLightgo = widget.widgetGo;
                } break;
            case "ItemContainer":
                {
                    mContain = widget as ContainerWidget;
                }break;
            case "Effect":
                {
                    mEffect = widget.widgetGo;
                }break;
            case "Title":
                {
                    mTitle = widget.widgetGo;
                }break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // A GiftBoxItem is added to the template and assembled once; the template then serves as
        // the container prefab for every card.
        GiftBoxItem item = this.Module.LoadGameObject("ItemTemplete").AddComponent<GiftBoxItem>();
        item.AutoAssembleUI(false);
        mContain.SetPrefab(item);        
    }

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        SteinGUIManager.GetInstance().HideUIWhenDialog(true);
    }

    public override void OnStop(object param = null)
    {
        SteinGUIManager.GetInstance().HideUIWhenDialog(false);
        if (effectProxySucc != null)
        {
            effectProxySucc.Terminate();
            effectProxySucc = null;
        }

        if (mTitleEffect != null)
        {
            mTitleEffect.Terminate();
            mTitleEffect = null;
        }

        if(mContainAnim != null)
        {
            mContainAnim.OnAllAnimComplete -= ContainAnimCompelte;
            mContainAnim = null;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // An existing tween component on the light is reused, so reopening does not stack
        // components; it loops a full turn every 3 seconds.
        mTweenRotate = mLightgo.GetComponent<TweenRotation>();
        if (mTweenRotate == null)
        {
            mTweenRotate = mLightgo.AddComponent<TweenRotation>();
        }

        mTweenRotate.from = Vector3.zero;
        mTweenRotate.to = new Vector3(0, 0, 360);
        mTweenRotate.style = UITweener.Style.Loop;
        mTweenRotate.duration = 3;

        // Effect proxies are created on the first opening and reused until OnStop terminates and
        // drops them.
        if (effectProxySucc == null)
        {
            effectProxySucc = new ParticleEffectProxy(mEffect);
        }
        effectProxySucc.SetAttachToPanel(true);
        effectProxySucc.SetScale(1.0f);
        effectProxySucc.Play(((int)EResCommonUI.ParticleEffectPath_OpenGiftBox).ToString(), false);

        if(mTitleEffect == null)
        {
            mTitleEffect = new ParticleEffectProxy(mTitle);
        }
        mTitleEffect.SetAttachToPanel(true);
        mTitleEffect.SetScale(1.0f);
        mTitleEffect.Play(((int)EResCommonUI.ParticleEffectPath_OpenGiftTitle).ToString(), false);
        
        List<ItemCell> Cell = OPenGiftBoxManager.GetInstance().mCells;
        UIGrid mGrid =  mContain.GetComponent<UIGrid>();
        if (mGrid != null)
        {
            // Cards per row by count: up to 10 gives 5, 11 to 12 gives 6, 13 to 14 gives 7, 15 to
            // 16 gives 8, and more than 16 goes back to 5. For example, 12 cards make two rows of
            // 6.
            if (Cell.Count <= 10)
            {
                mGrid.maxPerLine = 5;
            }
            else if(Cell.Count <= 12)
            {
                mGrid.maxPerLine = 6;
            }
            else if (Cell.Count <= 14)
            {
                mGrid.maxPerLine = 7;
            }
            else if (Cell.Count <= 16)
            {
                mGrid.maxPerLine = 8;
            }
            else
            {
                mGrid.maxPerLine = 5;
            }
        }
        
        // Reads the manager's shared list directly, so Init or InitmCell must have filled it
        // before this screen opens.
        mContain.SetContents(Cell.ToArray());
        mContain.container.Reposition();

        // A new helper is created on each opening; OnStop removes the handler so an old helper no
        // longer calls into this screen.
        mContainAnim = new ContainerAnimHelper(mContain.container);
        mContainAnim.Reset();
        mContainAnim.PrepareItem();
        mContainAnim.Begin();
        mContainAnim.OnAllAnimComplete += ContainAnimCompelte;        
    }

    //-------------------------------------UI command

    public void OnClickSureBtn()
    {
        // Clearing after the close drops the cells and decomposed goods, so a later box starts
        // empty.
        SelfClose();
        OPenGiftBoxManager.GetInstance().Clear();
    }

    public void ContainAnimCompelte() {
        for (int i = 0; i < mContain.container.Count; i++)
        {
            // Every container item is treated as a GiftBoxItem, matching the prefab installed in
            // ManualAssembleUI.
            GiftBoxItem item = mContain.container.GetItem(i) as GiftBoxItem;
            item.Turn();
        }
    }

    public void UpdateGiftData(object param)
    {
    }
}
