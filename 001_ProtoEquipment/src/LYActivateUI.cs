/*
 * Popup that shows one LongyuInfo passed in on open: its title, its effect, and the first required
 * item with an owned/required count. OnPostWidgetAssemble binds the widgets by GameObject name,
 * and OnStart then fills them from the param. OnOpenComplete subscribes to the role's
 * token-and-goods change event and OnCloseComplete removes it, so the count is re-read only while
 * the panel is open. Only cell[0] is ever shown. The activate button's background is grayed while
 * the owned count is below the required count.
 */
using ProtoBuf;
using UnityEngine;

public class LYActivateUI : ASteinUIBase
{
	private UILabel mTitle;

	private UILabel mEffect;

	private UILabel mCost;

	private UISprite mQualityFrame;

	private UIIcon mItemIcon;

	private ButtonWidget mActivateBtn;

	private ButtonWidget mBtn;

	private UISprite sprite;

	private LongyuInfo ly;

	private UILabel mItemCountLabel;

	public override void OnStart(object param = null)
	{
		this.ly = (param as LongyuInfo);
		// The title is a localized prefix looked up by id, followed by the entry's name.
		this.mTitle.text = ManualLangCommon.GetString(270003, false) + this.ly.longyuName;
		// Only the description is wrapped in the colour tag. effectValue is divided by 100 and
		// shown as a percentage, so 1250 becomes "12.5%".
		this.mEffect.text = "[d69c82]" + this.ly.effectDes + "[-]" + this.ly.effectValue / 100f + "%";
		// With a null or empty cell list, the icon, quality frame and count label keep whatever
		// they held before.
		if (this.ly.cell != null && this.ly.cell.Count > 0)
		{
			this.mItemIcon.IconID = this.ly.cell[0].data.imageId;
			CommonTools.SetQuality(this.mQualityFrame, this.ly.cell[0].data.qualityType);
			int itemNumByGoodsId = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(this.ly.cell[0].data.goodsId);
			// This test and the one below are complementary, so exactly one runs. Owned 3 of 5
			// gives a red "3/5" and a grayed button; owned 5 of 5 gives a white "5/5".
			if (itemNumByGoodsId < this.ly.cell[0].count)
			{
				ColorUtils.GraySprite(this.sprite, true);
				this.mItemCountLabel.text = string.Concat(new object[]
				{
					"[FF0000]",
					itemNumByGoodsId,
					"/",
					this.ly.cell[0].count,
					"[-]"
				});
			}
			if (itemNumByGoodsId >= this.ly.cell[0].count)
			{
				ColorUtils.GraySprite(this.sprite, false);
				this.mItemCountLabel.text = string.Concat(new object[]
				{
					"[FFFFFF]",
					itemNumByGoodsId,
					"/",
					this.ly.cell[0].count,
					"[-]"
				});
			}
		}
	}

	public override void OnOpenBegin()
	{
	}

	protected override void InitUI()
	{
		base.InitUI();
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// Paired with the removal in OnCloseComplete. Delegates with the same target and method
		// compare equal, so a new delegate instance removes this subscription.
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(this.OnGoodsAndTockenUpdateInvoke);
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= new SteinSimpleDele(this.OnGoodsAndTockenUpdateInvoke);
	}

	public void OnGoodsAndTockenUpdateInvoke()
	{
		// Every reference is checked so that an event arriving before widgets or data are set does
		// nothing. Otherwise it repeats OnStart's count logic.
		if (this.mItemCountLabel != null && this.ly != null && this.ly.cell != null && this.ly.cell.Count > 0)
		{
			int itemNumByGoodsId = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(this.ly.cell[0].data.goodsId);
			if (itemNumByGoodsId < this.ly.cell[0].count)
			{
				ColorUtils.GraySprite(this.sprite, true);
				this.mItemCountLabel.text = string.Concat(new object[]
				{
					"[FF0000]",
					itemNumByGoodsId,
					"/",
					this.ly.cell[0].count,
					"[-]"
				});
			}
			if (itemNumByGoodsId >= this.ly.cell[0].count)
			{
				ColorUtils.GraySprite(this.sprite, false);
				this.mItemCountLabel.text = string.Concat(new object[]
				{
					"[FFFFFF]",
					itemNumByGoodsId,
					"/",
					this.ly.cell[0].count,
					"[-]"
				});
			}
		}
	}

	/// <summary>
	/// Widgets are matched by type and then by GameObject name. A name that does not match leaves
	/// its field null.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.data.type)
		{
		case SteinUIWidgetType.Button:
			if (widget.widgetGo.name == "ActivateBtn")
			{
				this.mActivateBtn = (widget as ButtonWidget);
				// The sprite on the Background child is the one that GraySprite dims when the item
				// count is short.
				this.sprite = this.mActivateBtn.widgetGo.transform.Find("Background").GetComponent<UISprite>();
			}
			else if (widget.widgetGo.name == "bg")
			{
				this.mBtn = (widget as ButtonWidget);
			}
			break;
		case SteinUIWidgetType.Label:
			if (widget.widgetGo.name == "Title")
			{
				this.mTitle = (widget as SUILableWidget).lable;
			}
			else if (widget.widgetGo.name == "Effect")
			{
				this.mEffect = (widget as SUILableWidget).lable;
			}
			else if (widget.widgetGo.name == "count")
			{
				this.mItemCountLabel = (widget as SUILableWidget).lable;
			}
			break;
		case SteinUIWidgetType.Sprite:
			if (widget.widgetGo.name == "ItemIcon")
			{
				this.mItemIcon = widget.widgetGo.GetComponent<UIIcon>();
			}
			else if (widget.widgetGo.name == "QualityFrame")
			{
				this.mQualityFrame = (widget as SUISpriteWidget).sprite;
			}
			break;
		}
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

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.ScaleCurve;
		}
	}

	public override void OnStop(object param = null)
	{
	}

	public void OnClickActivate()
	{
	}

	public void OnClickItem()
	{
		// Opens tips for the same first cell shown in the icon, so it relies on cell having at
		// least one entry.
		TipsUtils.OpenTips(TipsSource.SecretShop, this.ly.cell[0]);
	}

	public void OnClickbg()
	{
	}
}
