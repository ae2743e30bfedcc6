/*
 * Runs a timed reveal for a partner tribe prestige increase notice. OnStart keeps the notify
 * message. OnOpenComplete resets the tweens, clears the goods grid and sets the text and its
 * height depending on whether goods were granted. Delayed Invoke calls then chain Show, then
 * either Close or ShowGoods, and finally Close. Closing asks the role head module to show its next
 * special UI.
 */
using UnityEngine;

using ProtoPartnership;

public class PrestigeUpUI : ASteinUIBase
{
    private UISprite mBg;

    private UISprite mTitle;

    private UILabel mLabel;

    private ContainerWidget mContain;

    private ContainerAnimHelper mGoodsAnim;

    private C1862_PartnerTribePrestigeAddNotifyMessage mMsg1862;
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets are matched by GameObject name, so "Bg", "Title", "Label" and "Grid" must match
        // the asset exactly.
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Title":
                mTitle = widget.widgetGo.GetComponent<UISprite>(); 
                break;
            case "Label":
                mLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mContain = widget as ContainerWidget;
                PrestigeGoods goods = SteinGeneralUtils.EnsureComponent<PrestigeGoods>(Module.LoadGameObject("GOODS_ITEM"));
                // Every grid cell is built from the PrestigeGoods template loaded here.
                mContain.SetPrefab(goods);
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // A param that is not this notify message leaves mMsg1862 null, and OnOpenComplete then
        // throws when it reads goods.
        mMsg1862 = param as C1862_PartnerTribePrestigeAddNotifyMessage;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        TweenHeight tweenHeight = mBg.GetComponent<TweenHeight>();
        tweenHeight.enabled = true;
        tweenHeight.ResetToBeginning();

        // Hides the title and stops its fade so that Show can run the fade from the start.
        mTitle.alpha = 0;
        TweenAlpha tweenAlpha = mTitle.GetComponent<TweenAlpha>();
        tweenAlpha.enabled = false;
        mContain.container.Clear();

        // With no goods the text sits lower, at y = -120; with goods it sits at y = -80. NGUI
        // colour tags wrap the whole line and the tribe name, and [-] ends the tribe name colour.
        if (mMsg1862.goods == null || mMsg1862.goods.Count <= 0)
        {
            mLabel.text = "[ffedd0]" + string.Format(ManualLangCommon.GetString(73093), "[73cc3e]" + CommonTools.GetFellowTribeName(mMsg1862.tribeId) + "[-]", mMsg1862.prestigeLevelName);
            mLabel.transform.localPosition = new Vector3(mLabel.transform.localPosition.x, -120, mLabel.transform.localPosition.z);
        }
        else
        {
            mLabel.text = "[ffedd0]" + string.Format(ManualLangCommon.GetString(73098), "[73cc3e]" + CommonTools.GetFellowTribeName(mMsg1862.tribeId) + "[-]", mMsg1862.prestigeLevelName);
            mLabel.transform.localPosition = new Vector3(mLabel.transform.localPosition.x, -80, mLabel.transform.localPosition.z);
        }

        // Invoke finds methods by name string, so renaming Show, ShowGoods or Close breaks this
        // chain without any compile error.
        Invoke("Show", 0.3f);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStop(object param = null)
    {
		// Runs whenever the panel stops, whether closed by the timer or in another way, and lets
		// the role head module move on to its next special UI.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_NEXT, null);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    //面板类型，面板优先级
    public override string DefaultLayer
    {
        get { return "Tip"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public void Show()
    {
        TweenAlpha tweenAlpha = mTitle.GetComponent<TweenAlpha>();
        tweenAlpha.enabled = true;
        tweenAlpha.ResetToBeginning();

        // Without goods the panel closes 1 s after the title starts; with goods the items appear
        // 0.3 s later.
        if (mMsg1862.goods == null || mMsg1862.goods.Count <= 0)
            Invoke("Close", 1.0f);
        else
            Invoke("ShowGoods", 0.3f);     
    }

    public void ShowGoods()
    {
        var goods = CommonTools.GetItemCell(mMsg1862.goods);
        mContain.SetContents(goods.ToArray());
        mContain.container.Reposition();

        mGoodsAnim = new ContainerAnimHelper(mContain.container);
        mGoodsAnim.Reset();
        mGoodsAnim.PrepareItem();
        mGoodsAnim.Begin();

        // The close delay grows with the number of items; for example, 4 goods give 4 × 0.3 + 2.5
        // = 3.7 s.
        Invoke("Close", goods.Count * 0.3f + 2.5f);
    }

    public void Close()
    {
        SelfClose();
    }
}
