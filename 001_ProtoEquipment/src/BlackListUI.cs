/*
 * Shows the block list from a 1207 panel response and lets the user mark rows for unblocking. Row
 * clicks toggle the row's backgrounds and its roleID in removeList; OnRemoveClick sends those ids
 * in a 1209 request, and refreshBlackList, given the 1209 response, drops the returned ids from
 * the cached items and redraws. ManualAssembleUI relies on blackContainer having been assigned by
 * OnPostWidgetAssemble.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;

public class BlackListUI : ASteinUIBase
{
	private ContainerWidget blackContainer;

	private UIButton RemoveBtn;

	private GameObject obj;

	private ParticleEffectProxy effectProxy_Btn;

	private ProtoFriend.C1207_FriendBlockPanelRespMessage notify = new ProtoFriend.C1207_FriendBlockPanelRespMessage();

	private List<int> removeList = new List<int>();

	public override void OnStart(object param = null)
	{
		this.notify = (param as ProtoFriend.C1207_FriendBlockPanelRespMessage);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.showAll();
	}

	private void showAll()
	{
		if (this.notify.items != null)
		{
			// SetContents rebuilds rows from the items; each row's SetContentImpl resets it to
			// unselected.
			this.blackContainer.SetContents(this.notify.items.ToArray(), -1);
			this.blackContainer.container.Reposition();
		}
		for (int i = 0; i < this.blackContainer.container.Count; i++)
		{
			BlackListItemTemplate component = this.blackContainer.container.GetItem(i).GetComponent<BlackListItemTemplate>();
			// Assigning onClick with = rather than += replaces any handler from an earlier
			// showAll, so redraws never stack handlers.
			UIEventListener.Get(component.gameObject).onClick = new UIEventListener.VoidDelegate(this.clickPlayer);
		}
	}

	private void clickPlayer(GameObject go)
	{
		BlackListItemTemplate component = go.GetComponent<BlackListItemTemplate>();
		// Selection state is read from the selectBg sprite itself: active means selected, so a
		// click deselects and drops the id, otherwise it selects and appends it.
		if (component.selectBg.gameObject.activeSelf)
		{
			NGUITools.SetActive(component.selectBg.gameObject, false);
			NGUITools.SetActive(component.notSelectBg.gameObject, true);
			this.removeList.Remove(component.roleID);
		}
		else
		{
			NGUITools.SetActive(component.selectBg.gameObject, true);
			NGUITools.SetActive(component.notSelectBg.gameObject, false);
			this.removeList.Add(component.roleID);
		}
	}

	public void refreshBlackList(object param)
	{
		ProtoFriend.C1209_FriendBlockRemoveRespMessage c1209_FriendBlockRemoveRespMessage = param as ProtoFriend.C1209_FriendBlockRemoveRespMessage;
		// Walks items backwards so removing index i does not shift the lower indices still to
		// visit; the inner break stops after the first matching id.
		for (int i = this.notify.items.Count - 1; i >= 0; i--)
		{
			for (int j = 0; j < c1209_FriendBlockRemoveRespMessage.roleIds.Count; j++)
			{
				if (this.notify.items[i].id == c1209_FriendBlockRemoveRespMessage.roleIds[j])
				{
					this.notify.items.Remove(this.notify.items[i]);
					break;
				}
			}
		}
		// Selections are cleared because showAll redraws every row as unselected.
		this.removeList.Clear();
		this.showAll();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.data.type)
		{
		case SteinUIWidgetType.Button:
		{
			string name = widget.widgetGo.name;
			if (name != null)
			{
				if (name == "RemoveBtn")
				{
					this.RemoveBtn = (widget as SUIButtonWidget).button;
				}
			}
			break;
		}
		case SteinUIWidgetType.Container:
			this.blackContainer = (widget as ContainerWidget);
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		GameObject go = base.Module.LoadGameObject("blackItemTemplate");
		BlackListItemTemplate prefab = SteinGeneralUtils.EnsureComponent<BlackListItemTemplate>(go);
		this.blackContainer.SetPrefab(prefab);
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

	public override void OnStop(object param = null)
	{
		if (this.effectProxy_Btn != null)
		{
			this.effectProxy_Btn.Stop();
			this.effectProxy_Btn = null;
		}
	}

	public void OnCloseClick()
	{
		this.SelfClose(null);
	}

	public void OnRemoveClick()
	{
		this.PlayButtonEffect(this.RemoveBtn);
		// With nothing selected it shows string 360000 for 3 seconds and sends nothing.
		if (this.removeList == null || this.removeList.Count == 0)
		{
			AlertHelper.Text(ManualLangCommon.GetString(360000, false), 3f);
			return;
		}
		string text = null;
		// Starting from null, concatenation treats text as empty, so selected ids 5 and 9 give
		// "5,9," with a trailing comma.
		foreach (int current in this.removeList)
		{
			text = text + current + ",";
		}
		ProtoFriend.C1209_FriendBlockRemoveReqMessage c1209_FriendBlockRemoveReqMessage = new ProtoFriend.C1209_FriendBlockRemoveReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(1209);
		c1209_FriendBlockRemoveReqMessage.roleIds = text;
		message.SetData<ProtoFriend.C1209_FriendBlockRemoveReqMessage>(c1209_FriendBlockRemoveReqMessage);
		// The cached list is not changed here; it changes only when refreshBlackList receives the
		// 1209 response.
		GameServerHelper.GetInstance().SendMessage(message);
	}

	private void PlayButtonEffect(UIButton btn)
	{
		// One helper GameObject is created and reused for every press; it is parented beside the
		// button and given a UITexture only when no sibling named after the button plus "effect"
		// exists yet.
		if (this.obj == null)
		{
			this.obj = new GameObject();
		}
		if (!btn.transform.parent.Find(btn.name + "effect"))
		{
			this.obj.name = btn.name + "effect";
			this.obj.transform.parent = btn.transform.parent;
			this.obj.transform.localPosition = btn.transform.localPosition;
			this.obj.AddComponent<UITexture>();
		}
		// The particle proxy is built once on that helper and released in OnStop.
		if (this.effectProxy_Btn == null)
		{
			this.effectProxy_Btn = new ParticleEffectProxy(this.obj);
		}
		this.effectProxy_Btn.Play(23264.ToString(), false);
	}
}
