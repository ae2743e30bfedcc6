/*
 * Lucky-star invite screen: it lists invite rewards and friends, and sends claim and invite
 * requests. OnPostWidgetAssemble captures labels and grids, gives each grid its row template and
 * event handler, and wires the invited-view and help clicks. OnStart fills the screen from the
 * detail response. A click on an award row sends a 2903 claim request, and RefreshReward applies
 * the reply to the stored data and that row. A click on a friend row shows a confirmation, whose
 * action depends on the platform type. Every handler reads mMsg, so it relies on OnStart having
 * run.
 */
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// 要求每一个UI脚本必须继承自一个SteinUIBase实例.
/// 需要覆盖SteinUIBase的方法来完成工作.
/// 1)OnInit会在UI库启动后立即执行,此时整个UI库尚未初始化完成,因此无论如何都不能再执行该方法中访问任何UI库内所管理的UI对象.
/// 2)OnStart是在UI库完成之后，实际的UI对象(也就是GameObject实例)被创建出来之前被调用 - 此时仍不应访问任何UI库内所管理的UI对象.
/// 3)OnPostWidgetAssemble是在UI库完成所有私有流程之后被调用 - 我们可以在该方法中访问UI对象并为其设置内容.
/// 
/// FYI. UI库的启动流程:
/// 1)UI库零初始化;
///   调用RegistUI将一个自己的实现,UI脚本加入到UI库中;
/// 2)启动UI库;
/// 3)OnInit...
/// 4)OnStart(参数)
/// 5)实例化UI资源/引入界面prefab定义的各种组件...
/// 6)OnPostWidgetAssemble
/// </summary>
public class StarInviteUI : ASteinUIBase {

    /// <summary>
    /// Detail response stored by OnStart. The award list inside it is changed in place by
    /// RefreshReward.
    /// </summary>
    ProtoMarket.C2902_LuckyStarDetailRespMessage mMsg;
	UILabel mEndTime;
	ContainerWidget mFriendGrid;
	ContainerWidget mAwardGrid;
	UILabel mInviteNum;
	GameObject mFirstAward;
	CommonConsumeHelper mFirstAwardConsume;
	static System.Collections.Generic.Dictionary<string, int> bla;	
	
    #region ASteinUIBase override

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen { get { return true; } }

    public override void OnStart (object param = null)
    {
        mMsg = param as ProtoMarket.C2902_LuckyStarDetailRespMessage;

		// Uses widgets captured in OnPostWidgetAssemble, so those must be assembled before OnStart
		// receives the data.
		mEndTime.text = mMsg.baseItem.times;

		mAwardGrid.container.Clear ();
		mAwardGrid.SetContents (mMsg.inviteAwards.ToArray (), -1);

		mFriendGrid.container.Clear ();
		mFriendGrid.SetContents (mMsg.friends.ToArray (), -1);

		mInviteNum.text = string.Format (ManualLangCommon.GetString (1002559), mMsg.inviteTotal);

		// Only the first item cell is shown, so the reward must yield at least one cell or the
		// index throws.
		System.Collections.Generic.List<ItemCell> itemcell = CommonTools.GetItemCell (mMsg.inviteeAward);
		ItemCell item = itemcell [0];
		mFirstAwardConsume.SetItemCell (item);
    }

	/// <summary>
	/// Applies a claim reply. For example, pMsg.inviteNum 5 sets the award with inviteNum 5 to
	/// awardState 2 and re-renders the grid row whose item has inviteNum 5. If no award matches,
	/// nothing changes.
	/// </summary>
	public void RefreshReward(ProtoMarket.C2903_LuckyStarRewardRespMessage pMsg){

		var award = mMsg.inviteAwards.Find (delegate(ProtoMarket.LuckyStarInviteAwardItem o) {
			return o.inviteNum == pMsg.inviteNum;
		});

		if (award != null) {
			award.awardState = 2;

			if (mAwardGrid.container.itemList != null) {
				var item = mAwardGrid.container.itemList.Find (delegate(ASUIItemBase o) {
					return (o as StarInviteAwardItem).mItem.inviteNum == pMsg.inviteNum;
				});

				if (item != null) {
					item.SetContent (award);
				}
			}
		}
	}

    public override void OnStop (object param = null)
    {

    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Scale; }
    }
    public override void OnOpenBegin ()
    {

    }

    #endregion

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    #region 组件事件
    public void CloseBtnOnClick()
    {
        SelfClose();
    }


    #endregion
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name) {

		case "CloseButton":
			break;

		case "money_component":
			widget.widgetGo.AddComponent<CommonCurrencyHelper> ().Init ();
			break;

		case "EndTime":
			mEndTime = widget.widgetGo.GetComponent<UILabel>();
			break;

		case "FriendGrid":
			mFriendGrid = widget as ContainerWidget;

			// EnsureComponent attaches the row script to the loaded prefab, which then serves as
			// the grid's row template. Row events go to OnFriendItemSelect.
			StarInviteFriendItem friendItem = SteinGeneralUtils.EnsureComponent<StarInviteFriendItem> (base.Module.LoadGameObject ("FriendItem"));
			mFriendGrid.SetPrefab (friendItem);
			mFriendGrid.container.OnItemEvent += OnFriendItemSelect;
			break;

		case "AwardGrid":
			mAwardGrid = widget as ContainerWidget;

			// Award rows use their own template and send events to OnAwardItemSelect, which is
			// what RefreshReward's cast relies on.
			StarInviteAwardItem awardItem = SteinGeneralUtils.EnsureComponent<StarInviteAwardItem> (base.Module.LoadGameObject ("AwardItem"));
			mAwardGrid.SetPrefab (awardItem);
			mAwardGrid.container.OnItemEvent += OnAwardItemSelect;
			break;

		case "InvitesNum":
			mInviteNum = widget.widgetGo.GetComponent<UILabel>();
			break;

		case "FristAward":

			mFirstAward = widget.widgetGo;
			// Child names are lowercased before CommonConsumeHelper is added and initialised, so
			// the helper sees the renamed children.
			foreach (Transform t in mFirstAward.transform)
			{
				t.name = t.name.ToLower();
			}

			mFirstAwardConsume = widget.widgetGo.AddComponent<CommonConsumeHelper> ();
			mFirstAwardConsume.Init (false, true);
			break;
        case "InvitedView":
            // Sends request 2904 for this screen's market with the current user's token.
            UIEventListener.Get(widget.widgetGo).onClick = (GameObject o)=>{
            	
				ProtoMarket.C2904_LuckyStarInvitedReqMessage msg = new ProtoMarket.C2904_LuckyStarInvitedReqMessage ();
				msg.marketId = mMsg.baseItem.marketId;
				msg.accessToken = ClientUserData.CurUser.accessToken;

				var notification = GameServerHelper.GetInstance ().GetMessage (2904);
				((IMessage)notification).SetData (msg);
				GameServerHelper.GetInstance ().SendMessage (notification);
            };
            break;
		case "Help":
			UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => {

				HelpData data = new HelpData ();
				data.setTitle (ManualLangCommon.GetString (319));
				data.setDes (mMsg.baseItem.desc);
				SteinModuleManager.GetInstance ().OpenUI (XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
			};

			break;
        }
    }
		
	/// <summary>
	/// Every award-grid event sends a 2903 claim for the clicked row's invite count; eventOp is not
	/// checked.
	/// </summary>
	void OnAwardItemSelect(int eventOp, ASUIItemBase item){
		ProtoMarket.C2903_LuckyStarRewardReqMessage msg = new ProtoMarket.C2903_LuckyStarRewardReqMessage();
		msg.marketId = mMsg.baseItem.marketId;
		msg.inviteNum = (item as StarInviteAwardItem).mItem.inviteNum;

		var m = GameServerHelper.GetInstance ().GetMessage (2903);
		((IMessage)m).SetData (msg);
		GameServerHelper.GetInstance ().SendMessage (m);
	}


	void OnFriendItemSelect(int eventOp, ASUIItemBase item){
		
		// Friends that cannot be invited produce no prompt.
		if (!(item as StarInviteFriendItem).mFriendItem.canInvite)
			return;
		// Both the prompt text and the confirm action depend on the platform type. Type 1 sends
		// friend invite request 1192, type 2 asks the social manager for the friend's role info,
		// and any other value does nothing on confirm. Cancel has no callback.
		AlertHelper.openAlert (ManualLangCommon.GetString(191002), (SDKConnecterRoot.sPlatformType == 1)? ManualLangCommon.GetString(9061): ManualLangCommon.GetString(9062), ManualLangCommon.GetString(12501), (object p) => {

			if(SDKConnecterRoot.sPlatformType == 1){

				ProtoFriend.C1192_FriendInviteNewFriendReqMessage msg = new ProtoFriend.C1192_FriendInviteNewFriendReqMessage();

				msg.accessToken = ClientUserData.CurUser.accessToken;
				msg.inviteeId = (item as StarInviteFriendItem).mFriendItem.sopenId;
				msg.wxModelId = mMsg.wxModelId;
				msg.marketId = mMsg.baseItem.marketId;

				var m = GameServerHelper.GetInstance ().GetMessage (1192);
				((IMessage)m).SetData (msg);
				GameServerHelper.GetInstance ().SendMessage (m);

			}else if(SDKConnecterRoot.sPlatformType == 2){

				GameMainSocialManager.GetInstance ().RequestMsdkRoleInfo (3, 0, 0, (item as StarInviteFriendItem).mFriendItem.sopenId);

			}				
		}, ManualLangCommon.GetString(12502), null);
	}
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
}
