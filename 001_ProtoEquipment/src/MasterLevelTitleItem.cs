/*
 * Shows one master-level title entry from a MasterMoralityTitleItem: teacher name, a styled title
 * label and an optional background icon. Its toggle starts on when the entry's teacherLevel equals
 * the player's current morality level, and OnClickSelect turns it on and hands the entry to the
 * friend module's MASTER_LEVEL_TITLE_ATTRI call.
 */
using UnityEngine;
using ProtoCommon;
using Albenor.Commons.Network;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using ProtoTitle;
using ProtoMaster;

public class MasterLevelTitleItem:ASUIItemBase {
private UILabel mName ;
private UILabel mTitleLabel ;
private UIIcon mTitleBg ;
private UIToggle mClickBtn ;
private GameObject mFocus ;
private MasterMoralityTitleItem mMorality ;
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		switch ( widget.widgetGo .name )
		{
		case "Name":
			this.mName = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "TitleName":
			this.mTitleLabel = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "TitleBg":
			this.mTitleBg = widget.widgetGo.GetComponent<UIIcon> ( );
			break;
		case "Click":
			this.mClickBtn = widget.widgetGo.GetComponent<UIToggle> ( );
			break;
		}
		#endregion
	}
public override void SetContentImpl ( object content ) {
		if ( null == content ) 
		{
			return ;
		}
		mMorality = content as MasterMoralityTitleItem ;
		mName.text = mMorality.teacherName ;
		TitleEffectItem item = mMorality.titleItem ;
		mTitleLabel.effectStyle = UILabel.Effect.Outline8;
		// Top, bottom and outline colors are parsed as 24-bit color strings from offset 0, taken
		// from titleColor, gradualColor and strokeColor.
		mTitleLabel.gradientTop = NGUIText.ParseColor24 ( item.titleColor, 0 ) ;
		mTitleLabel.gradientBottom = NGUIText.ParseColor24 ( item.gradualColor, 0 ) ;
		mTitleLabel.effectColor = NGUIText.ParseColor24 ( item.strokeColor, 0 ) ;
		mTitleLabel.text = item.titleName ;
		// backImageId is used as an icon id only when numeric; any other value hides the
		// background icon.
		if ( CommonTools.IsNumic ( item.backImageId ) )
		{
			mTitleBg.gameObject.SetActive ( true ) ;
			mTitleBg.IconID = int.Parse ( item.backImageId ) ;
			mTitleBg.UISprite.MakePixelPerfect ( ) ;
		}
		else
		{
			mTitleBg.gameObject.SetActive ( false ) ;
		}
		// The toggle state is computed at fill time; a later level change does not update it until
		// content is set again.
		this.mClickBtn.Set ( MasterManager.GetInstance ( ).mMorality.moralityLevel == this.mMorality.teacherLevel ) ;
	}
public void OnClickSelect (  ) {
		this.mClickBtn.Set ( true ) ;
		//子模块回调
		SteinModuleManager.GetInstance ( ).CallModule ( XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.MASTER_LEVEL_TITLE_ATTRI, this.mMorality );
	}
}
