/*
 * Shows one teammate in the four-team battle list: name, level, career icon, a health bar and the
 * current score. SetContentImpl takes the role ID as an int and calls Refresh. Refresh finds the
 * live player actor, subscribes RefreshHP to its health changes, and hides the whole item while
 * that actor can't be found. OnRemove drops the subscription again.
 */
using UnityEngine;

public class Team4BattleItem : ASUIItemBase
{
	//UIProgressBar
	private UIProgressBar mHP;

	//UILabel
	private UILabel mNameLabel;
	private UILabel mLevelLabel;
	private UILabel mScoreLabel;
	private UISprite mCareer;

	/// <summary>
	/// Public because the owning UI matches it against role IDs; it is also passed, as a string, to
	/// the actor lookups.
	/// </summary>
	public int mRoleID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
			case "Name": mNameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Level": mLevelLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Career": mCareer = widget.widgetGo.GetComponent<UISprite>(); break;
			case "Score": mScoreLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "HP_bar": mHP = widget.widgetGo.GetComponent<UIProgressBar>(); break;
		}
	}

	#region Container

	public override void OnAdd ()
	{
		base.OnAdd ();
	}

	public override void OnRemove ()
	{
		base.OnRemove();
		
		XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID.ToString());

		if(actor == null) return;

		XBPlayer player = actor.ActorModel as XBPlayer;
		player.OnHpChange -= RefreshHP;
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;

		mRoleID = (int)content;
		Refresh();
	}
	#endregion
	
	#region Method
	public void Refresh()
	{
		XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID.ToString());
		if(actor == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);

		XBPlayer player = actor.ActorModel as XBPlayer;
		// Removing before adding keeps a single RefreshHP subscription when Refresh runs again for
		// the same player.
		player.OnHpChange -= RefreshHP;
		player.OnHpChange += RefreshHP;
		mNameLabel.text = player.Name;
		mLevelLabel.text = string.Format(ManualLangCommon.GetString(24401), player.Level);
		CommonTools.SetCareerIcon(mCareer, player.Career);
		mHP.value = ((float)actor.ActorModel.CurHp / (float)actor.ActorModel.MaxHp);
		RefreshScore();
	}

	public void RefreshHP(int hp)
	{
		XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, mRoleID.ToString());
		// A missing actor or zero health empties the bar. Otherwise the bar is hp over MaxHp, e.g.
		// 300 of 1200 gives 0.25.
		if(actor == null || hp == 0)
		{
			mHP.value = 0;
		}
		else
		{
			mHP.value = ((float)hp / (float)actor.ActorModel.MaxHp);
		}
	}

	public void RefreshScore()
	{
		MeleePlayer data = Battle1v1Data.GetInstance().GetMeleeFourPlayer(mRoleID);
		if(data == null)
		{
			mScoreLabel.text = "0";
			return;
		}

		int score = data.mScore;
		mScoreLabel.text = score.ToString();
	}
	#endregion

}
