/*
 * List cell for one fashion. It shows a quality-coloured name, an icon grayed while the level is 0
 * or below, a worn flag, a quality frame, and a red point that applies FashionDataManager's rules
 * to this single fashion. OnAdd and OnRemove pair the subscription to token and goods changes, so
 * the point stays current while the cell is listed. SetContentImpl stores the item and then runs
 * Refresh followed by RefreshRed. A click raises item event 0.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoFashion;

public class FashionDressItem : ASUIItemBase
{
	private UILabel mName = null;
	private UISprite mIconSprite;
	private UISprite mQuality;
	public UISprite mFlag;
	public GameObject mPoint;
	private UILabel mLevel;
	public UIToggle mBtn;
	public FashionDataItem mFashion;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Btn":
			mBtn = widget.widgetGo.GetComponent<UIToggle>();
			break;
		case "FLAG":
			mFlag = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Point":
			mPoint = widget.widgetGo;
			break;
		case "ICON":
			mIconSprite = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Level":
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			// The level label is hidden as soon as it is assembled, and nothing in this class
			// shows it again.
			mLevel.gameObject.SetActive(false);
			break;
		case "QUALITY":
			mQuality = widget.widgetGo.GetComponent<UISprite>();
			break;
		default:
			break;
		}
	}
	
	public override void OnAdd()
	{
		base.OnAdd();
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
	}
	
	public override void OnRemove()
	{
		base.OnRemove();
		// This mirrors the subscription made in OnAdd, so a removed cell stops reacting to
		// inventory changes.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
	}
	
	public override void SetContentImpl(object param)
	{
		// Null content leaves the previously stored fashion and its display unchanged.
		if (param == null)
		{
			return;
		}
		this.mFashion = param as FashionDataItem;
		Refresh();
		RefreshRed();
		
	}
	private static Dictionary<string, int> bhd = new Dictionary<string, int>(){
		{"SuBuLei", 1003901},
		{"TieBuLei", 1003902},
		{"LingBuLei", 1003903},
		{"TianMo", 1011901},
		{"WuXin", 1011902},
		{"YinYue", 1011903},
		{"XueHeLei", 1007903},
		{"XueYiLuoLuo", 1007902},
		{"XueHeXian", 1007901},
		{"TangShiFuJu", 1002903},
		{"TangShiGongJu", 1002902},
		{"TangShiXiangWei", 1002901},
		{"BaoDiaoFuJu", 1005901},
		{"BaoDiaoLouKong", 1005902},
		{"BaoDiaoYinYou", 1005903},
		{"JinGuangFuJu", 1012901},
		{"JinGuangZhenYan", 1012902},
		{"JinGuangLiuGuang", 1012903},
		{"WeiHaiYaPao", 1006901},
		{"WeiHaiJiaoSe", 1006902},
		{"WeiHaiChiMao", 1006903},
		{"ShuYuanYunCai", 1013901},
		{"ShuYuanXueWu", 1013902},
		{"ShuYuanLuTan", 1013903},
		{"YongZhenYanRun", 1004901},
		{"YongZhenXuZhou", 1004902},
		{"YongZhenFengDao", 1004903},
		{"DaWuJinLiYao", 1001901},
		{"DaWuYingLing", 1001902},
		{"DaWuZhangShi", 1001903},
		{"HuaYunFuDao", 1010901},
		{"HuaYunFengDao", 1010903},
		{"HuaYunBiSai", 1010902},
		{"WuXiaJiDing", 1008901},
		{"WuXiaDanFu", 1008902},
		{"WuXiaZhanShi", 1008903},
		{"JiaoFangTaiJian", 1009901},
		{"JiaoFangMiFu", 1009902},
		{"JiaoFangXueSheng", 1009903}
	};
	
	public void OnClickSelect()
	{
		//普通goods引发的事件
		InvokeItemEvent(0);
	}
	/// <summary>
	/// A non-null argument replaces the stored fashion first. Without one, the fashion from
	/// SetContentImpl is redrawn, so mFashion must already be set.
	/// </summary>
	public void Refresh(FashionDataItem fashion = null)
	{
		if (fashion != null)
		{
			this.mFashion = fashion;
		}
		
		this.mName.text = CommonTools.GetColorByQuality(mFashion.quality) + mFashion.name;
		mFlag.gameObject.SetActive(mFashion.wear > 0);
		// The sprite name is the remainder of picId divided by 100000. For example, picId 2100015
		// gives "15".
		this.mIconSprite.spriteName = (mFashion.picId % 100000).ToString();
		
		ColorUtils.GraySprite(this.mIconSprite, mFashion.level <= 0);
		CommonTools.SetQualityBG(mQuality, mFashion.quality);
		
	}
	/// <summary>
	/// The third red point rule depends on wear, so the point is recomputed together with the flag.
	/// </summary>
	public void RefreshWear()
	{
		mFlag.gameObject.SetActive(mFashion.wear > 0);
		RefreshRed();
	}
	
	public void RefreshLevel()
	{
		ColorUtils.GraySprite(mIconSprite, mFashion.level <= 0);
	}
	
	private void OnGoodsAndTockenUpdateInvoke()
	{
		RefreshRed();
	}
	
	public void RefreshRed()
	{
		// The conditions are tried in order: level 0 and buyable with held goods; level 0 with a
		// matching bag item; or worn, below maxLevel and holding enough of the manager's training
		// consume item. Any one of them lights the point, and otherwise it is hidden.
		if (mFashion.level == 0 && RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(mFashion.buyGoodsItem.goodsId) >= mFashion.buyGoodsItem.number)
		{
			mPoint.SetActive(true);
		}
		else if (mFashion.level == 0 && RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Fashion).Find(the=>{return the.data.secondType==this.mFashion.id;})!=null)
		{
			mPoint.SetActive(true);
		}
		else if (mFashion.wear > 0 && mFashion.level < mFashion.maxLevel && FashionDataManager.GetInstance().mMsg0610.curTrainConsumeItem != null && RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(FashionDataManager.GetInstance().mMsg0610.curTrainConsumeItem.goodsId)>=FashionDataManager.GetInstance().mMsg0610.curTrainConsumeItem.number)
		{
			mPoint.SetActive(true);
		}
		else
		{
			mPoint.SetActive(false);
		}
	}
}
