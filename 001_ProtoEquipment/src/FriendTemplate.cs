/*
 * Renders one row of a friend list. OnPostWidgetAssemble caches child widgets by GameObject name,
 * then SetContentImpl fills them from a FriendPanelItem kept in friendItem, which the click
 * handlers and RefreshRelation read later. OnAdd and OnRemove subscribe and unsubscribe the row
 * from the chat manager's red-point event, so the red dot follows mRedPointRoleList while the row
 * is attached. The avatar is loaded asynchronously through a lazily created AvatarComponent whose
 * callback swaps the career head for the avatar on success, and OnDestroy breaks that callback.
 * Widgets must be assembled before content is set, since SetContentImpl uses them without checks.
 */
using System;
using UnityEngine;
using System.Linq;
using ProtoCommon;
using Albenor.Commons.Network;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using System.Text;
using ProtoRole;
using ProtoFriend;

public class FriendTemplate:ASUIItemBase {
public UISprite notSelectBg ;
public UISprite SelectBg ;
private UIIcon mHeadIcon ;
private GameObject mSDKCenter ;
private UILabel roleName ;
private UILabel roleLevel ;
private UILabel mRelationValue ;
private UILabel mRelationLevel ;
private ProgressBarWidget mWantedBar ;
/// <summary>
/// Created on the first SetContentImpl from a Resources prefab as a sibling of mHeadIcon, then
/// reused for every later content of this row.
/// </summary>
private AvatarComponent roleIcon ;
public UISprite mRed ;
/// <summary>
/// Set by SetContentImpl; every handler and RefreshRelation read it, so they assume content has
/// already been set.
/// </summary>
public FriendPanelItem friendItem ;
private UILabel mRelationLabel ;
private UISprite mMsdkIcon ;
private GameObject mCallBack ;
/// <summary>
/// Paired with the unsubscribe in OnRemove; together they limit red-point events to rows that are
/// currently added.
/// </summary>
public override void OnAdd (  ) {
		base.OnAdd ();
		ChatMessageManager.GetInstance ().OnRedPointRoleInvoke+=OnRedPointRoleInvoke ;
	}
public override void OnRemove (  ) {
		if ( null != roleIcon )
		{
			roleIcon.SetTexture ( null ) ;
		}
		base.OnRemove ();
		ChatMessageManager.GetInstance ().OnRedPointRoleInvoke-=OnRedPointRoleInvoke ;
	}
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		// Each case matches a child GameObject name from the prefab; unknown names are ignored,
		// and a child with another name leaves its field null.
		switch ( widget.widgetGo .name )
		{
		case "UnSelect":
			this.notSelectBg = ( widget as SUISpriteWidget ).sprite ;
			break ;
		case "Select":
			this.SelectBg = ( widget as SUISpriteWidget ).sprite ;
			break;
		case "Icon":
			this.mHeadIcon = widget.widgetGo.GetComponent<UIIcon> () ;
			break;
		case "Red":
			this.mRed = ( widget as SUISpriteWidget ).sprite;
			break;
		case "Name":
			this.roleName = ( widget as SUILableWidget ).lable ;
			break;
		case "Level":
			this.roleLevel = ( widget as SUILableWidget ).lable ;
			break;
		case "PROGRESS_VALUE":
			this.mRelationValue = ( widget as SUILableWidget ).lable ;
			break;
		case "RELATION_LEVEL":
			this.mRelationLevel = ( widget as SUILableWidget ).lable ;
			break ;
		case "PROGRESS":
			this.mWantedBar = widget as ProgressBarWidget ;
			break;
		case "Relation":
			this.mRelationLabel = widget.widgetGo.GetComponent<UILabel> () ;
			break;
		case "MsdkIcon":
			this.mMsdkIcon = widget.widgetGo.GetComponent<UISprite> () ;
			// The vip icon is switched on once at assembly; SetContentImpl only changes its sprite
			// name.
			this.mMsdkIcon.gameObject.SetActive ( true ) ;
			break;
		case "CallBack":
			this.mCallBack = widget.widgetGo;
			UIEventListener.Get ( widget.widgetGo ).onClick = OnClickCallBack ;
			break;
		case "Center":
			this.mSDKCenter = widget.widgetGo ;
			// The message comes from GetMessage(3504) and its payload must be the C3504 request
			// type set below, carrying the current platform type.
			UIEventListener.Get ( widget.widgetGo ).onClick = delegate ( GameObject o ) {
				Notification notify = GameServerHelper.GetInstance ( ).GetMessage ( 3504 ) ;
				C3504_MsdkGoGameCenterIntroReqMessage data = new C3504_MsdkGoGameCenterIntroReqMessage ( ) ;
				data.platformType = SDKConnecterRoot.sPlatformType ;
				notify.SetData<C3504_MsdkGoGameCenterIntroReqMessage> ( data ) ;
				GameServerHelper.GetInstance ( ).SendMessage ( notify ) ;
			}  ;
			break ;
		}
		#endregion
	}
public override void SetContentImpl ( object content ) {
		if ( null == content ) 
		{
			return ;
		}
		// OnRedPointRoleInvoke treats an active SelectBg as the open row, so resetting to
		// unselected here keeps a refilled row from swallowing red points.
		NGUITools.SetActive ( SelectBg.gameObject, false ) ;
		NGUITools.SetActive ( notSelectBg.gameObject, true ) ;
		
		friendItem = content as FriendPanelItem ;
		// The recall button shows only for recallable friends and only while
		// SDKConnecterRoot.sChecking is false.
		mCallBack.SetActive ( friendItem.canRecall && !SDKConnecterRoot.sChecking ) ;
		mMsdkIcon.spriteName = CommonTools.GetSDKUserVipType ( friendItem.vipType ) ;
		// Platform types 2 and 1 show the game-center badge when the friend started from it, each
		// with its own sprite name; any other platform hides it.
		if ( SDKConnecterRoot.sPlatformType == 2 || SDKConnecterRoot.sPlatformType == 1 )
		{
			mSDKCenter.SetActive ( friendItem.startFromGameCenter ) ;
			mSDKCenter.GetComponent<UISprite> ( ).spriteName = SDKConnecterRoot.sPlatformType == 2 ? "SDK_CENTER_QQ" : "SDK_CENTER_WX" ;
		}
		else
		{
			mSDKCenter.SetActive ( false ) ;
		}
		// Offline friends get a localized suffix in parentheses after the name; online friends
		// show the bare name.
		roleName.text = friendItem.online?friendItem.baseItem.name :friendItem.baseItem.name + string.Format ( "({0})", ManualLangCommon.GetString ( 26969 ) ) ;
		roleLevel.text = friendItem.baseItem.level.ToString ( ) ;
		// Type 0 hides the label; -1, 1 and 2 each pick a text, with type 1 choosing by sex (1
		// gives one string, other values the other). Any other nonzero type shows the label with
		// its previous text.
		NGUITools.SetActive ( mRelationLabel.gameObject, friendItem.relationType == 0 ? false: true ) ;
		switch ( friendItem.relationType ) 
		{
		//绝交
		case -1:
			mRelationLabel.text = ManualLangCommon.GetString ( 94107 ) ;
			break;
		//师徒
		case 1:
			mRelationLabel.text = ManualLangCommon.GetString ( friendItem.baseItem.sex == 1?26013:26014 ) ;
			break;
		//好友
		case 2:
			mRelationLabel.text = ManualLangCommon.GetString ( 26015 ) ;
			break;
		}
		setRelationValue ( ) ;
		mHeadIcon.gameObject.SetActive ( true ) ;
		CommonTools.SetCareerHead ( mHeadIcon, friendItem.baseItem.career, friendItem.baseItem.headIcon ) ;
		// 交给自定义控制器处理
		if ( null == roleIcon )
		{
			// Loaded only while roleIcon is null, so each row loads the prefab once.
			GameObject avatarprefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
			roleIcon = NGUITools.AddChild ( mHeadIcon.transform.parent.gameObject, avatarprefab ).GetComponent<AvatarComponent> ( ) ;
		}
		// The id is passed as a string. The callback returns early if roleIcon is null; on success
		// the avatar replaces mHeadIcon at 76x76, one depth above the head so it draws on top; on
		// failure the career head stays visible.
		roleIcon.DateSet ( friendItem.baseItem.id.ToString(), delegate ( bool isSuccess ) {
				// 管理器析构
				if ( null ==  roleIcon )
				{
					return ;
				}
				if ( isSuccess )
				{
					roleIcon.gameObject.SetActive ( true );
					mHeadIcon.gameObject.SetActive ( false ) ;
					// 控制尺寸
					roleIcon.SetSize(76,76).SetDepth (  mHeadIcon.GetComponent<UIWidget> (  ).depth + 1 ) ;
				}
				else
				{
					roleIcon.gameObject.SetActive ( false );
				}
			} ) ;
		// Only mHeadIcon's sprite is grayed, not the avatar texture.
		setGray ( !friendItem.online ) ;
		// The dot reflects the chat manager's list at fill time; later changes arrive through
		// OnRedPointRoleInvoke.
		NGUITools.SetActive ( mRed.gameObject, ChatMessageManager.GetInstance ( ).mRedPointRoleList.Contains ( friendItem.baseItem.id ) ) ;
	}
private void setRelationValue (  ) {
		// A negative level or a non-positive max hides level, value and bar together; the max
		// check also keeps the division below from dividing by zero.
		if ( friendItem.relationLevel < 0 || friendItem.maxRelation <= 0 )
		{
			NGUITools.SetActive ( mRelationLevel.gameObject, false ) ;
			NGUITools.SetActive ( mRelationValue.gameObject, false ) ;
			NGUITools.SetActive ( mWantedBar.widgetGo, false ) ;
			return ;
		}
		
		NGUITools.SetActive ( mRelationLevel.gameObject, true ) ;
		NGUITools.SetActive ( mRelationValue.gameObject, true ) ;
		NGUITools.SetActive ( mWantedBar.widgetGo, true ) ;
		mRelationLevel.text = string.Format ( ManualLangCommon.GetString ( 1001150 ), friendItem.relationLevel ) ;
		mRelationValue.text = string.Format ( "{0}/{1}", friendItem.relationValue, friendItem.maxRelation ) ;
		// Both sides are cast to float, so value 30 and max 120 show "30/120" and a bar of 0.25
		// instead of integer 0.
		mWantedBar.Value = (float)( friendItem.relationValue ) / (float)( friendItem.maxRelation ) ;
	}
private void setGray ( bool state ) {
		ColorUtils.GraySprite ( mHeadIcon.UISprite, state ) ;
	}
public void OnClickFriendMenu (  ) {
		// A negative friendItem.type opens no menu. Otherwise the friend, a zero position and the
		// current avatar texture go into PlayerOperationInfo before the role-head module is called
		// with 22.
		if ( friendItem.type < 0 )
			return ;
		PlayerOperationInfo info = PlayerOperationInfo.GetInstance ( ) ;
		info.SetInfo ( friendItem, Vector3.zero, roleIcon.uiTexture.mainTexture ) ;
		SteinModuleManager.GetInstance ( ).CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID,22,true ) ;
	}
void OnClickCallBack ( GameObject pObj ) {
		// Confirming asks the social manager for role info with 7 and this friend's id; the cancel
		// button gets a null handler.
		AlertHelper.openAlert( string.Empty, ManualLangCommon.GetString ( 1001059 ), ManualLangCommon.GetString ( 1001003 ), delegate ( object o ) {
			GameMainSocialManager.GetInstance ( ).RequestMsdkRoleInfo ( 7, friendItem.baseItem.id, 0, string.Empty ) ;
		}, ManualLangCommon.GetString ( 1001004 ), null ) ;
	}
	//修行
public void OnClickAdvance ( ) {
		// mCurFriend is set before any check, so even the blocked case leaves this friend as
		// current.
		FriendManager.GetInstance ( ).mCurFriend = friendItem ;
		if ( friendItem.relationType == -1 )// 拉黑不可以修行
		{
			AlertHelper.Text ( ManualLangCommon.GetString ( 26024 ),3.0f ) ;
			return ;
		}
		// Type 0 opens the advance UI directly; types 1 and 2 send a 1217 attribute request with
		// the id as a string and the relation level.
		if ( friendItem.relationType == 0 ) 
		{
			SteinModuleManager.GetInstance ( ).OpenUI(XBModuleDefine.DefineFriend.MODULE_ID,XBModuleDefine.DefineFriend.UI_FRIEND_ADVANCE,null);
			return ;
		}
		C1217_FriendAttributeReqMessage req = new C1217_FriendAttributeReqMessage ( ) ;
		req.roleId = friendItem.baseItem.id.ToString ( ) ;
		req.level = friendItem.relationLevel ;
		Notification noti = GameServerHelper.GetInstance ( ).GetMessage ( 1217 );
		noti.SetData<C1217_FriendAttributeReqMessage> ( req ) ;
		GameServerHelper.GetInstance ( ).SendMessage ( noti ) ; 
	}
private void OnRedPointRoleInvoke (  ) {
		// The dot is hidden first and reshown only if the friend is still listed; when this row is
		// selected, the point is removed from the manager instead and the dot stays hidden.
		mRed.gameObject.SetActive ( false ) ;
		if ( ChatMessageManager.GetInstance ( ).mRedPointRoleList.Contains ( friendItem.baseItem.id ) ) 
		{
			// 自动选中打开当前面板
			if ( SelectBg.gameObject.activeSelf ) 
			{
				ChatMessageManager.GetInstance ( ).RemovePoint ( friendItem.baseItem.id ) ;
				return ;
			}
			mRed.gameObject.SetActive ( true ) ;
		}
	}
public void OnDestroy (  ) {
		// 强制清空
		if ( null != roleIcon )
		{
			roleIcon.BreakCallBack (  ) ;
		}
	}
public bool RefreshRelation ( string roleID, int relationType ) {
		// Compares against the id's string form; a mismatch returns false so callers can probe
		// each row until one accepts.
		if ( !roleID.Equals ( friendItem.baseItem.id.ToString ( ) ) )
		{
			return false ;
		}
		// Stores the new type and repeats the label logic of SetContentImpl, leaving the relation
		// level, value and bar unchanged.
		friendItem.relationType = relationType ;
		NGUITools.SetActive ( mRelationLabel.gameObject, relationType == 0 ? false: true ) ;
		switch ( relationType ) 
		{
		//绝交
		case -1:
			mRelationLabel.text = ManualLangCommon.GetString ( 94107 ) ;
			break;
		//师徒
		case 1:
			mRelationLabel.text = ManualLangCommon.GetString ( friendItem.baseItem.sex == 1?26013:26014 ) ;
			break;
		//好友
		case 2:
			mRelationLabel.text = ManualLangCommon.GetString ( 26015 ) ;
			break;
		}
		return true ;
	}
}
