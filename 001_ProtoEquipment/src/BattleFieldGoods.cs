/*
 * Draws one reward item in a grid. OnPostWidgetAssemble stores child widgets by their GameObject
 * names. SetContentImpl fills those widgets from an ItemCell and keeps the cell. OnGridClick opens
 * a tip for that kept cell, so a click always refers to the last content that was set.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class BattleFieldGoods : ASUIItemBase
{
	private UILabel numLabel;
	private UISprite qualityFrame;
	private UIIcon icon;
	private UISprite bind;
	private UIButton mClick;
	private UILabel levelLabel;
	private GameObject mEffect;
	private UISprite chip;
	/// <summary>
	/// Last cell passed to SetContentImpl; OnGridClick hands it to TipsUtils.
	/// </summary>
	private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget) 
    {
        base.OnPostWidgetAssemble(widget);
        // The child's name picks the field. Names not listed are ignored, so renaming a prefab
        // child leaves its field unset.
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                bind = (widget as SUISpriteWidget).sprite;
                break;
            case "COUNT":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "CLICK":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                chip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    
    public override void SetContentImpl(object content)
    {
    	// Every line below reads mCell, so content is expected to be an ItemCell.
    	mCell = content as ItemCell;
        
        gameObject.SetActive(true);
        
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        
        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of 1 gives an empty label. For example, a count of 5 shows "5".
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();
        
        // The bind marker is shown only when bindType equals 1.
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        
        // 等级
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        
        // 特效
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        
        CommonTools.SetChipFlag(chip, mCell);
    }

	public void OnGridClick()
	{
		TipsUtils.OpenTips(TipsSource.None, mCell);
	}
}
