/*
 * Shows a reward popup: OnStart fills mContain with ItemCell entries, hides them and disables the
 * close mask, then replays a width tween on the background and position tweens on both pillars.
 * Only the background tween's finish calls Show, which reveals the items and re-enables closing,
 * so the popup cannot be dismissed before that tween ends.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using System.Linq;
using ProtoCommon;
using Albenor.Commons.Network;
using Albenor.Commons;
using ProtoMsdk;
using ProtoLogin;
using ProtoMaster;

public class MasterAwardUI:ASteinUIBase {
private ContainerWidget mContain ;
private GameObject mBg ;
private GameObject mPillarA ;
private GameObject mPillarB ;
private UIButton mCloseBtn ;
public override void OnPostWidgetAssemble ( WidgetBase widget ) {
		base.OnPostWidgetAssemble ( widget ) ;
		#region verbatim
		switch ( widget.widgetGo .name )
		{
		case "Contain":
			this.mContain = widget as ContainerWidget ;
			break ;
		case "Bg":
			this.mBg = widget.widgetGo;
			break;
		case "PillarA":
			this.mPillarA = widget.widgetGo;
			break;
		case "PillarB":
			this.mPillarB = widget.widgetGo;
			break;
		case "Mask":
			this.mCloseBtn = widget.widgetGo.GetComponent<UIButton> (  );
			break;
		}
		#endregion
	}
protected override void ManualAssembleUI (  ) {
		base.ManualAssembleUI (  ) ;
		// Each entry is drawn with a GoodsTemplate loaded from the module's prefab of that name.
		GoodsTemplate goodsItem = SteinGeneralUtils.EnsureComponent<GoodsTemplate>( this.Module.LoadGameObject( "GoodsTemplate" ) ) ;
		mContain.SetPrefab ( goodsItem ) ;
	}
public override void OnStart ( object param = null) {
		List<ItemCell> items = param as List<ItemCell> ;
		// param must be a List<ItemCell>; items are filled before being hidden so Show only has to
		// activate them.
		mContain.SetContents ( items.ToArray(  ), -1 ) ;
		mContain.container.Reposition (  ) ;
		mContain.widgetGo.SetActive ( false ) ;
		mCloseBtn.enabled = false ;
		TweenWidth tween = mBg.GetComponent<TweenWidth> ( ) ;
		tween.enabled = true ;
		tween.ResetToBeginning (  ) ;
		// Show is added to the tween's finish handlers; the pillar tweens below only restart their
		// animation.
		tween.AddOnFinished ( Show ) ;
		TweenPosition tween1 = mPillarA.GetComponent<TweenPosition> ( ) ;
		tween1.enabled = true ;
		tween1.ResetToBeginning (  ) ;
		tween1 = mPillarB.GetComponent<TweenPosition> ( ) ;
		tween1.enabled = true ;
		tween1.ResetToBeginning (  ) ;
	}
public override void OnOpenBegin() {
	}
public override void OnOpenComplete() {
		base.OnOpenComplete();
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
		// Bound to the mask, which is clickable only after Show enabled mCloseBtn.
		SelfClose (null);
	}
public void Show (  ) {
		mContain.widgetGo.SetActive ( true ) ;
		mCloseBtn.enabled = true ;
	}
}
