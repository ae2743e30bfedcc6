/*
 * Shows the player's master level screen. OnStart reads the current morality level from
 * MasterManager, fills the level text, exp bar and description, and lists each level that has a
 * title in mTitleContain. OnOpenComplete then fills mAttriContain with that level's attributes or,
 * when it has none, selects the first title row, which routes through the friend module.
 * RefreshAttris replaces the attribute list with the attributes of a given title entry.
 */
using System.Reflection;
using UnityEngine;
using System.Linq;
using ProtoCommon;
using Albenor.Commons.Network;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using System.Text;
using ProtoMaster;

public class MasterLevelUI:ASteinUIBase {
private GameObject mBg ;
private GameObject mPanel ;
private UILabel mNameLabel ;
private UILabel mTitleLabel ;
private UIIcon mTitleBg ;
private UILabel mLevelLabel ;
private UIProgressBar mExpBar ;
private UILabel mExpValueLabel ;
private UILabel mDesLabel ;
private ContainerWidget mTitleContain ;
private ContainerWidget mAttriContain ;
private int mLevel ;
private int mLockAwardIndex ;
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		switch ( widget.widgetGo .name )
		{
		case "Bg":
			this.mBg = widget.widgetGo;
			break;
		case "Panel":
			this.mPanel = widget.widgetGo;
			break;
		case "Name":
			this.mNameLabel = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "TitleBg":
			this.mTitleBg = widget.widgetGo.GetComponent<UIIcon> ( );
			break;
		case "TitleName":
			this.mTitleLabel = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "Level":
			this.mLevelLabel = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "Exp":
			this.mExpBar = widget.widgetGo.GetComponent<UIProgressBar> ( );
			// The exp value label must be a child named Value under the bar.
			this.mExpValueLabel = this.mExpBar.transform.Find ( "Value" ).GetComponent<UILabel> ( );
			break;
		case "Des":
			this.mDesLabel = widget.widgetGo.GetComponent<UILabel> ( );
			break;
		case "TitleContain":
			this.mTitleContain = widget as ContainerWidget;
			// Both row prefabs are set during assembly, so the containers can be filled in OnStart
			// and OnOpenComplete.
			MasterLevelTitleItem titleItem = SteinGeneralUtils.EnsureComponent <MasterLevelTitleItem>(this.Module.LoadGameObject ( "MasterLevelTitleTemplate" ) );
			this.mTitleContain.SetPrefab ( titleItem );
			break;
		case "AttriContain":
			this.mAttriContain = widget as ContainerWidget;
			MasterLevelAttriItem levelItem = SteinGeneralUtils.EnsureComponent <MasterLevelAttriItem>(this.Module.LoadGameObject ( "MasterLevelAttriTemplate" ) );
			this.mAttriContain.SetPrefab ( levelItem );
			break;
		}
		#endregion
	}
protected override void ManualAssembleUI (  ) {
		base.ManualAssembleUI (  ) ;
	}
public override void OnStart ( object param = null) {
		// Kept in mLevel so OnOpenComplete looks up the same level that OnStart displayed.
		mLevel = MasterManager.GetInstance ( ).mMorality.moralityLevel ;
		MasterMoralityTitleItem titleItem = MasterManager.GetInstance ( ).GetMorality ( mLevel ) ;
		// Without a title for the current level the screen is left unfilled.
		if ( null == titleItem )
		{
			return ;
		}
		mLevelLabel.text = ManualLangCommon.GetString ( 26946, true ) + titleItem.teacherName ;
		// The numerator is cast to float first, so 50 of 200 gives 0.25 rather than integer 0.
		mExpBar.value = (float)MasterManager.GetInstance ( ).mMorality.curMorality / MasterManager.GetInstance ( ).mMorality.maxMorality ;
		mExpValueLabel.text = string.Format ( "{0}/{1}", MasterManager.GetInstance ( ).mMorality.curMorality, MasterManager.GetInstance ( ).mMorality.maxMorality ) ;
		mDesLabel.text = CommonTools.General_Black + titleItem.detail ;
		this.mTitleContain.container.Clear (  ) ;
		// Rows follow mLevels key order; levels without a titleItem are skipped.
		foreach ( int i in MasterManager.GetInstance ( ).mLevels.Keys ) 
		{
			if ( MasterManager.GetInstance ( ).mLevels [ i ].titleItem == null )
			{
				continue ;
			}
			this.mTitleContain.container.AddItem ( MasterManager.GetInstance ( ).mLevels [ i ] ) ;
		}
		this.mTitleContain.container.Reposition (  ) ;
		mPanel.SetActive ( false ) ;
		Show ( ) ;
	}
public override void OnOpenBegin() {
	}
public override void OnOpenComplete() {
		base.OnOpenComplete();
		MasterMoralityTitleItem titleItem = MasterManager.GetInstance ( ).GetMorality ( mLevel ) ;
		if ( null == titleItem )
		{
			return ;
		}
		// With attributes the list is filled directly; otherwise it is cleared and the first title
		// row is selected. That row is the first listed level, not necessarily the current one.
		if ( titleItem.attrItem.Count > 0 )
		{
			mAttriContain.SetContents ( titleItem.attrItem.ToArray ( ), -1 ) ;
			mAttriContain.container.Reposition (  ) ;
		}
		else
		{
			mAttriContain.container.Clear (  ) ;
			MasterLevelTitleItem item = ( MasterLevelTitleItem )mTitleContain.container.GetItem ( 0 ) ;
			item.OnClickSelect ( ) ;
		}
	}
public override string DefaultLayer {
		get {
			return "main";
		}
	}
public override string Displayer {
		get {
			return "Main";
		}
	}
public override void OnStop ( object param = null ) {
	}
public void OnClickClose (  ) {
		SelfClose (null);
	}
public void Show (  ) {
		mPanel.SetActive ( true ) ;
	}
/// <summary>
/// Ignores null; param is expected to be a MasterMoralityTitleItem.
/// </summary>
public void RefreshAttris ( object param ) {
		if ( null == param )
		{
			return ;
		}
		MasterMoralityTitleItem titleItem = param as MasterMoralityTitleItem ;
		mAttriContain.SetContents ( titleItem.attrItem.ToArray ( ), -1 ) ;
		mAttriContain.container.Reposition (  ) ;
	}
}
