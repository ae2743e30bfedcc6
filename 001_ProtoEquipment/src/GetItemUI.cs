/*
 * Shows one item received through a proceed response message. The item cell comes from the
 * message's goods item, or from its token id when there is none, and it fills the icon, name,
 * quality, level, chip flag and a count or description line. OnPostWidgetAssemble binds widgets by
 * their GameObject name. ManualAssembleUI then gives the "itemList" container its row template, so
 * that widget must be assembled first. OnStart pads the message's rows to at least five and fills
 * the container, and OnOpenComplete may pass the first row to the player guide.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class GetItemUI : ASteinUIBase
{
	private SUIContainerWidget methodContainer;
	private UISprite itemquality;
	private UILabel itemnum;
	private UILabel itemName;
	private UIIcon itemIcon;
	private UISprite chip;
	private UILabel level;
	/// <summary>
	/// Goods id of the shown item, or 0 when the message carried only a token id.
	/// </summary>
	public int mGoodsID;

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
	
	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.OpenAndCloseMid;
		}
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "itemicon":
			itemIcon = widget.widgetGo.GetComponent<UIIcon> ();
			break;
		case "itemquality":
			itemquality = widget.widgetGo.GetComponent<UISprite> ();
			break;
		case "itemnumdes":
			itemnum = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "itemname":
			itemName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "itemList":
			// Kept as the widget itself, since SetPrefab, SetContents and container live on
			// SUIContainerWidget; it stays null if the widget is of another type.
			methodContainer = widget as SUIContainerWidget;
			break;
		case "Chip":
			chip = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Level":
			level = widget.widgetGo.GetComponent <UILabel> ();
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// EnsureComponent makes sure the loaded template carries MethodTemplate. methodContainer
		// must already be set by OnPostWidgetAssemble, or this call throws.
		MethodTemplate template = SteinGeneralUtils.EnsureComponent<MethodTemplate> (Module.LoadGameObject ("GetItemTemplate"));
		methodContainer.SetPrefab (template);
	}
	
	public override void OnStart (object param = null)
	{
		// A null parameter closes the window at once and fills nothing.
		if (param == null) 
		{
			SelfClose();
		}
		else
		{
			ProtoProceed.C1020_ProceedRespMessage msg = param as ProtoProceed.C1020_ProceedRespMessage;
			
			ItemCell data;
			if (msg.goodsItem == null)
			{
				// Without a goods item the cell is built from the token id, with 0 as the second
				// argument.
				data = CommonTools.GetItemCellForTokenType (msg.tokenId, 0);
			}
			else
			{
				data = CommonTools.GetItemCell (msg.goodsItem);
			}

			itemIcon.IconID = data.data.imageId;
			itemName.text = data.data.name;
			CommonTools.SetQuality (itemquality, data.data.qualityType);
			CommonTools.SetGoodsLevel (level, data);
			CommonTools.SetChipFlag (chip, data);

			// A non-empty description from the message takes the place of the count text.
			if (String.IsNullOrEmpty(msg.desc))
			{
				if (msg.goodsItem == null)
				{
					itemnum.text = string.Empty;
				}
				else
				{
					// Count held by the role's item manager; 0 or less leaves the line empty
					// rather than showing a zero count.
					int itemCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(data.data.goodsId);
					if (itemCount <= 0)
					{
						itemnum.text = string.Empty;
					}
					else
					{
						itemnum.text = String.Format(ManualLangCommon.GetString(7003), RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(data.data.goodsId));
					}
				}
			}
			else
			{
				itemnum.text = msg.desc;
			}

			mGoodsID = msg.goodsItem == null ? 0 : msg.goodsItem.commonItem.goodsId;
			
			// Adds blank rows (iconType -1, empty title and detail) so at least five rows show;
			// for example, 2 items get 3 blanks. This changes the message's own list. Five or more
			// are left alone.
			if (msg.items.Count < 5)
			{
				while (msg.items.Count < 5) 
				{
					ProtoProceed.ProceedItem newItem = new ProtoProceed.ProceedItem();
					newItem.iconType = -1;
					newItem.title = string.Empty;
					newItem.detail = string.Empty;
					msg.items.Add(newItem);
				}
			}
			
			// Clearing first drops rows from an earlier open, and Reposition lays out the new
			// ones.
			methodContainer.container.Clear();
			methodContainer.SetContents(msg.items.ToArray());
			methodContainer.container.Reposition ();
		}
	}

	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		// Only while this guide step is open and the container has at least one row, the first
		// row's GameObject goes to the guide with an empty finish callback.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2027, 6))
		{
			if (methodContainer.container.Count > 0)
			{
				Action guildEventFinish = () =>
				                          {
				                          };
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(methodContainer.container.GetItem(0).gameObject, guildEventFinish, 2027, 6);
			}
		} 

	}

	public override void OnStop (object param = null)
	{
	}

	public void CloseBtnOnClick ()
	{
		SelfClose();
	}

}
