/*
 * One cell in the inlay screen's gem list, with two modes chosen by its content. An ItemCell shows
 * a gem the player owns, with its count, quality, level, effect and attribute lines. Any other
 * content is unboxed as an int gem type and shows that type's base gem with a plus sign and no
 * count. Clicking checks the cell's toggle, then raises SelectSetGem for an owned gem or, for a
 * base gem, sends a shop request to the base gem shop with that gem's goods id.
 */
using UnityEngine;
using ProtoCommon;

/// <summary>
/// 镶嵌界面中的背包中宝石展示item 
/// </summary>
public class InlayGemsItem : ASUIItemBase
{
    private UIIcon Inlay_Gem_Icon;//宝石显示
    private UISprite Inlay_Gem_Frame;//宝石品质显示

    UISprite Inlay_Gem_Selected;//按下时背景颜色显示
    UILabel InLay_Gem_Nums;//宝石个数
    //宝石等级
    UILabel level;
    GameObject effect;//品质边框特效
    public ItemCell mCell;
    /// <summary>
    /// Its toggle is checked on every click, before the item event or the shop request.
    /// </summary>
    public ButtonWidget mBtnInGem;
    UILabel inlayname;//宝石名字
    UILabel inlayattribute;//宝石属性及数量
    //激活组件  使开启状态和背景框同步
    UIToggle mClick;

    //可以镶嵌的加号
    GameObject mAdd;
    int mAddGoodsID;

    private float mNumChangeSpeed = 0.1f;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "inlay_gem_frame":
                Inlay_Gem_Frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "inlay_gem_icon":
                Inlay_Gem_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "gem_selected":
                Inlay_Gem_Selected = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "gemscount":
                InLay_Gem_Nums = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "clickobj"://可以设置可选择性
                mBtnInGem = widget as ButtonWidget;
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "LEVEL":
                level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                effect = widget.widgetGo;
                break;
            case "inlayname":
                inlayname = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "inlayattribute":
                inlayattribute = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Add":
                mAdd = widget.widgetGo;
                break;
        }
    }
    protected override void OnInit()
    {
        base.OnInit();
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }

    public override void SetContentImpl(object content)
    {
        // as gives null for anything that is not an ItemCell, and that content is then unboxed as
        // an int gem type, so it must be a boxed int.
        mCell = content as ItemCell;
        if (mCell == null)
        {
            int type = (int)content;
            RefreshAdd(type);
            return;
        }

        mAdd.SetActive(false);

        NGUITools.SetActive(Inlay_Gem_Selected.gameObject, false);
        Inlay_Gem_Icon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(Inlay_Gem_Frame, mCell.data.qualityType);
        InLay_Gem_Nums.text = CommonTools.GetChineseAmount(mCell.count);

        CommonTools.SetGoodsLevel(level, mCell);
        CommonTools.SetGoodsEffect(effect, mCell.data.effectId);

        GemGoodsData data = mCell.data as GemGoodsData;
        inlayname.text = mCell.data.name;
        // Builds one line per attribute, joined by newlines with none after the last; for two
        // attributes the text reads like [484D51]A+10\nB+5, and the one color tag covers every
        // line.
        string attrText = "[484D51]";
        for (int i = 0; i < data.attList.Count; i++)
        {
            attrText += XBActorCommon.PropertyDefine.GetAttName(data.attList[i].attriType) + "+" + CommonTools.GetAttrValue(data.attList[i].attriType, data.attList[i].attriValue);
            if (i < data.attList.Count - 1)
            {
                attrText += "\n";
            }
        }
        inlayattribute.text = attrText;

        // Only the cell whose id is 0 starts checked and highlighted; every other cell is set
        // unchecked.
        mClick.Set(id == 0);
        Inlay_Gem_Selected.gameObject.SetActive(id == 0);
    }


    /// <summary>
    /// 镶嵌界面中的背包中宝石展示item  鼠标点击事件回调
    /// </summary>
    public void GemItemClick()
    {
        //新手引导，点击树，弹出选择宝石界面，直接点击添加宝石按钮，该按钮是高亮区域；按钮点击埋单之后要单独设置高亮宝石为选择状态
        (mBtnInGem.GetComponent(typeof(UIToggle)) as UIToggle).Set(true);

        if (mCell != null)
        {
            InvokeItemEvent((int)InlayUIEvent.SelectSetGem);
        }
        else
        {
            CommonTools.SendShopReq(OutfitDataManager.GetInstance().mBaseGemShopID, mAddGoodsID);
        }
    }


    void RefreshAdd(int type)
    {
        // Clearing mCell routes the next click to the shop request instead of SelectSetGem.
        mCell = null;

        mAdd.SetActive(true);

        NGUITools.SetActive(Inlay_Gem_Selected.gameObject, false);
        ItemCell cell = OutfitDataManager.GetInstance().GetBaseGem(type);
        // With no base gem for this type, only the plus sign and selection sprite are updated; the
        // icon, texts and mAddGoodsID keep whatever they held before.
        if (cell == null)
            return;

        Inlay_Gem_Icon.IconID = cell.data.imageId;
        CommonTools.SetQuality(Inlay_Gem_Frame, cell.data.qualityType);
        // No count is shown for a gem the player does not own.
        InLay_Gem_Nums.text = string.Empty;

        CommonTools.SetGoodsLevel(level, cell);


        inlayname.text = cell.data.name;
        GemGoodsData data = cell.data as GemGoodsData;
        string attrText = "[484D51]";
        for (int i = 0; i < data.attList.Count; i++)
        {
            attrText += XBActorCommon.PropertyDefine.GetAttName(data.attList[i].attriType) + "+" + CommonTools.GetAttrValue(data.attList[i].attriType, data.attList[i].attriValue);
            if (i < data.attList.Count - 1)
            {
                attrText += "\n";
            }
        }
        inlayattribute.text = attrText;
        // Stored for GemItemClick, which sends it together with the base gem shop id.
        mAddGoodsID = cell.data.goodsId;

        mClick.Set(id == 0);
        Inlay_Gem_Selected.gameObject.SetActive(id == 0);
    }
}
