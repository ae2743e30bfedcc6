/*
 * Picker of anchors to visit. VisitAnchorSelectUI fills a grid with the anchors from the stored
 * 1812 message, one VisitAnchorItem per anchor. Each item shows the anchor's name and career head
 * icon, then asks an AvatarComponent for a custom avatar by anchor id and switches to it if the
 * load succeeds. Tapping an item's background raises item event 0. The panel answers by sending
 * friend-zone request 1205 with that anchor's id and closing.
 */
using ProtoChat;
using ProtoFriend;
using Albenor.Commons.Network;
using UnityEngine;

public class VisitAnchorItem : ASUIItemBase
{
	private UIIcon mIcon;

	private GameObject mBg;

	private UILabel mName;

	public ChatAnchorItem mAnchorItem;

	private AvatarComponent mRoleIcon;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Icon"))
			{
				if (!(name == "Bg"))
				{
					if (name == "Name")
					{
						this.mName = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					this.mBg = widget.widgetGo;
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnItemClick);
				}
			}
			else
			{
				this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		// Null content leaves the item showing whatever it showed before.
		if (content == null)
		{
			return;
		}
		this.mAnchorItem = (content as ChatAnchorItem);
		this.mName.text = this.mAnchorItem.name;
		this.mIcon.gameObject.SetActive(true);
		CommonTools.SetCareerHead(this.mIcon, this.mAnchorItem.career, this.mAnchorItem.headIcon);
		// The avatar holder is created once per item from the HeadContainer resource, as a sibling
		// of the icon. It is reused each time the item is filled again.
		if (this.mRoleIcon == null)
		{
			GameObject original = Resources.Load("UI/Mask/HeadContainer") as GameObject;
			this.mRoleIcon = NGUITools.AddChild(this.mIcon.transform.parent.gameObject, original).GetComponent<AvatarComponent>();
		}
		this.mRoleIcon.BreakCallBack();
		this.mRoleIcon.DateSet(this.mAnchorItem.id.ToString(), delegate(bool isSuccess)
		{
			Debug.logger.Log(this.mAnchorItem.name + "  " + isSuccess);
			// On success the avatar replaces the icon at 78x78, drawn one depth above the icon. On
			// failure the avatar is hidden and the career icon stays visible.
			if (isSuccess)
			{
				this.mRoleIcon.gameObject.SetActive(true);
				this.mIcon.gameObject.SetActive(false);
				this.mRoleIcon.SetSize(78, 78).SetDepth(this.mIcon.gameObject.GetComponent<UIWidget>().depth + 1);
			}
			else
			{
				this.mRoleIcon.gameObject.SetActive(false);
				this.mIcon.gameObject.SetActive(true);
			}
		});
	}

	private void OnItemClick(GameObject pObj)
	{
		base.InvokeItemEvent(0);
	}
}
public class VisitAnchorSelectUI : ASteinUIBase
{
	private UnityEngine.GameObject mPositiveBtn;

	private ContainerWidget mContainerGrid;

	public override void OnStart(object param = null)
	{
		// Old rows are cleared before the grid is filled again, so reopening the panel does not
		// add to the previous entries.
		this.mContainerGrid.container.Clear();
		this.mContainerGrid.SetContents(ChatMessageManager.GetInstance().mMsg1812.anchors.ToArray(), -1);
		this.mContainerGrid.container.Reposition();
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

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "positive_btn"))
			{
				if (name == "Grid")
				{
					this.mContainerGrid = (widget as ContainerWidget);
					// The item handler and the row prefab are both attached here during widget
					// assembly. OnStart depends on them when it sets the grid contents.
					this.mContainerGrid.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.HandleItemEvent);
					VisitAnchorItem emptyItem = SteinGeneralUtils.EnsureComponent<VisitAnchorItem>(base.Module.LoadGameObject("AnchorHeadItem"));
					this.mContainerGrid.SetPrefab(emptyItem);
				}
			}
			else
			{
				this.mPositiveBtn = widget.widgetGo;
			}
		}
	}

	public void HandleItemEvent(int eventOp, ASUIItemBase item)
	{
		// eventOp is not checked, so any item event sends the request. The item must be a
		// VisitAnchorItem, or the cast gives null and this line throws.
		ChatAnchorItem mAnchorItem = (item as VisitAnchorItem).mAnchorItem;
		C1205_FriendZoneReqMessage c1205_FriendZoneReqMessage = new C1205_FriendZoneReqMessage();
		c1205_FriendZoneReqMessage.roleId = mAnchorItem.id.ToString();
		Notification data = GameServerHelper.GetInstance().GetMessage(1205);
		data.SetData(c1205_FriendZoneReqMessage);
		GameServerHelper.GetInstance().SendMessage(data);
		this.SelfClose(null);
	}

	public void OnPositiveClick()
	{
		this.SelfClose(null);
	}

	public override void OnStop(object param = null)
	{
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
}
