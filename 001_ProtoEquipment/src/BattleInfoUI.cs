/*
 * Shows the player's NvN arena panel: name, level, career, division and stars, honor and win
 * progress, and head portrait. OnStart only stores the panel response message. OnOpenBegin reads
 * that message, so it must arrive first, and fills the widgets from it and the local role data.
 * The division comes from the message's integral score. The portrait switches to a circular avatar
 * photo when loading succeeds.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoArena;

public class BattleInfoUI : ASteinUIBase
{
	private GameObject mPanel;
	private UIIcon mHead;
	private UILabel mName;
	private UILabel mLevel;
	private UISprite mCareer;

	private UILabel mScore1;
	private UILabel mScore2;

	private UISprite mCurGroup;
	private UILabel mCurGroupName;

	private ContainerWidget mStars;

	private UILabel mHonor;

	private bool mIsClose;

	private AvatarComponent photo;

	private C0687_ArenaNvNPanelRespMessage mMsg0687;
	private static Dictionary<string,int> afl;

	public BattleInfoUI()
	{
	}

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		var name = widget.widgetGo.name;
		switch (name)
		{
		case "BG":
			mPanel = widget.widgetGo;
			break;
		case "NAME":
			mName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LEVEL_LABEL":
			mLevel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "SCORE1":
			mScore1 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "SCORE2":
			mScore2 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "HONOR_VALUE":
			mHonor = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "CUR_GROUP_NAME":
			mCurGroupName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "HEAD":
			mHead = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "CUR_GROUP":
			mCurGroup = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "CAREER":
			mCareer = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "STARS":
			mStars = widget as ContainerWidget;
			break;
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

	public override UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.TWEEN;
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// STAR_ITEM is the template for each star entry added in OnOpenBegin.
		var starItem = Module.LoadGameObject("STAR_ITEM").EnsureComponent<BattleStarItem>();
		mStars.SetPrefab(starItem);
	}
	
	public override void OnStart (object param = null)
	{
		mMsg0687 = param as C0687_ArenaNvNPanelRespMessage;
	}

	public override void OnStop (object param = null)
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}
	
	public override void OnOpenBegin ()
	{
		var player = RoleCharacter.GetInstance ().RolePlayer;
		mName.text = player.Name;
		mLevel.text = string.Format (ManualLangCommon.GetString(24401),player.Level);
		CommonTools.SetCareerIcon (mCareer, player.Career);

		// integral selects the division. Its mType picks the icon sprite, and Name(true) gives the
		// label text.
		Division curDivision = Battle1v1Data.GetInstance ().GetDivision (mMsg0687.integral);
		mCurGroup.spriteName = Battle1v1Data.GetInstance ().GetDivisionIcon (curDivision.mType);
		mCurGroupName.text = curDivision.Name (true);
		mStars.container.Clear ();
		int starCount = curDivision.mStarMax;
		mStars.container.Clear();
		// One item is added per possible star, lit while i <= mIndex. With mStarMax 3 and mIndex 2
		// the items are 1, 1, 0.
		for (int i = 1; i <= starCount; i++)
		{
			mStars.container.AddItem (curDivision.mIndex >= i ? 1 : 0 );
		}
		mStars.container.Reposition ();

		// The localized prefix comes before {0}/{1}, so curHonor 120 and maxHonor 300 end the
		// label with 120/300.
		mScore1.text = string.Format (ManualLangCommon.GetString(29002) + "{0}/{1}",mMsg0687.curHonor,mMsg0687.maxHonor);
		mScore2.text = string.Format (ManualLangCommon.GetString(29003) + "{0}/{1}",mMsg0687.curWin,mMsg0687.maxWin);
		mHonor.text = player.GetRoleHonor().ToString();

		CommonTools.SetCareerHead (mHead, RoleCharacter.GetInstance().PlayerModel.Career, RoleCharacter.GetInstance().PlayerModel.HeadIcon);
		// The avatar is created once as a sibling of the head icon and reused on later opens.
		if (photo == null)
		{
			GameObject prefab = Resources.Load ("UI/Mask/HeadContainer_circle") as GameObject;
			photo = NGUITools.AddChild(mHead.transform.parent.gameObject, prefab).GetComponent<AvatarComponent>();
		}
		// Clearing the texture before the request keeps an earlier image from staying on the
		// avatar.
		photo.uiTexture.mainTexture = null;
		photo.DateSet (RoleCharacter.GetInstance ().RolePlayer.RoleId, (isSuccess) => {
			// On success the icon drops to 0.1 alpha and the 76x76 photo sits one depth above it.
			// On failure the career head set above stays visible.
			if (isSuccess) {
				mHead.GetComponent<UIWidget> ().alpha = 0.1f;
				photo.SetSize (76, 76).SetDepth(mHead.GetComponent<UIWidget> ().depth + 1);
			}
		});
	}



	public void OnClickClose()
	{
		SelfClose ();
	}
}
