/*
 * Ranking reward screen. CarnivalRankUI receives a 934 rank response when opened, fills three
 * titles and the player's rank line, and hands the rank items to a wrap container.
 * CarnivalRankItem is a row that shows one rank entry's description and its reward goods.
 */
using UnityEngine;

public class CarnivalRankItem : ASUIItemBase
{
    UILabel mName;
    ContainerWidget mContain;

    public ProtoCarnival.CarnivalRankItem mRank = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break; ;
            case "Contain":
                mContain = (ContainerWidget)widget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mRank = content as ProtoCarnival.CarnivalRankItem;
        mName.text = mRank.desc;

        _moduleId = XBModuleDefine.DefineCarnival.MODULE_ID;

        // Each time content is set, this loads the reward prefab, ensures it has a
        // CarnivalGoodsItem and refills the goods container.
        CarnivalGoodsItem pCarnivalGoodsItem = SteinGeneralUtils.EnsureComponent<CarnivalGoodsItem>(base.OwnerModule.LoadGameObject("Carnival_reward_item"));
        mContain.SetPrefab(pCarnivalGoodsItem);
        mContain.SetContents(CommonTools.GetItemCell(mRank.goodsItem, true).ToArray());
        mContain.container.Reposition();

    }

}

public class CarnivalRankUI : ASteinUIBase
{

    WrapContainerWidget mContain;

    UILabel mTitle;
    UILabel mTitle2;
    UILabel mTitle3;

    UILabel mMyRank;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = (WrapContainerWidget)widget;
                // The wrap container's prefab is set during assembly, before OnStart fills the
                // container.
                CarnivalContantItem pCarnivalContant = SteinGeneralUtils.EnsureComponent<CarnivalContantItem>(Module.LoadGameObject("CarnivalContant"));
                mContain.SetPrefab(pCarnivalContant);
                break;
            case "Title1":
                mTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Title2":
                mTitle2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Title3":
                mTitle3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MyRank":
                mMyRank = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be the 934 rank response; a null or any other type leaves msg null.
        ProtoCarnival.C0934_CarnivalRankRespMessage msg = param as ProtoCarnival.C0934_CarnivalRankRespMessage;
        mTitle.text = msg.name1;
        mTitle2.text = msg.name2;
        mTitle3.text = msg.name3;

        // A rank above zero is formatted into text 1001138, so rank 12 fills its placeholder with
        // 12. Zero or less uses text 1001139.
        if (msg.myRank > 0)
        {
            mMyRank.text = string.Format(ManualLangCommon.GetString(1001138, false), msg.myRank);
        }
        else
        {
            mMyRank.text = ManualLangCommon.GetString(1001139, false);
        }

        mContain.SetContents(msg.items.ToArray());
        mContain.container.Reposition();
        // Resets the scroll panel to local position (0, -40, 0) with a zero clip offset, so every
        // opening starts from the same scroll place.
        UIScrollView view = mContain.container.transform.parent.GetComponent<UIScrollView>();
        UIPanel pPanel = view.GetComponent<UIPanel>();
        pPanel.transform.localPosition = new Vector3(0, -40, 0);
        pPanel.clipOffset = new Vector2(0, 0);
    }

    public override void OnOpenBegin()
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

    }


    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// Clears the list on stop, so the next OnStart fills an empty container.
    /// </summary>
    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
        mContain.container.Reposition();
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
        get { return "Main"; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
}
