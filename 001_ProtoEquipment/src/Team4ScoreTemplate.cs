/// <summary>
/// Shows one team's score in the top bar, in white for the local team and red for the others. An
/// arrow appears for one second whenever the score changes.
/// </summary>
public class Team4ScoreTemplate : ASUIItemBase
{
	//<Fields
	private UISprite mTypeSprite;
	private UILabel mScoreLabel;
	private UISprite mArrowSprite;

	private int mTeamID;
	private string mColor;
	/// <summary>
	/// Last shown score, compared with each update to pick the arrow sprite. For example, 5 then 8
	/// picks ty-jt-l, and 8 then 5 picks ty-jt-h.
	/// </summary>
	private int mLaseScore;
	//>

	//<SteinUIItemBase
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch(widget.widgetGo.name)
		{
			case "Score": mScoreLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Type": mTypeSprite = widget.widgetGo.GetComponent<UISprite>(); break;
			case "Arrow": mArrowSprite = widget.widgetGo.GetComponent<UISprite>(); break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if(content == null) return;

		mTeamID = (int)content;
		mTypeSprite.spriteName = CommonTools.GetTeam4Icon(mTeamID);
		mTypeSprite.MakePixelPerfect();

		mColor = mTeamID == Battle1v1Data.GetInstance().mMyTeamID ? "[FFFFFF]" : "[FF0000]";
		mLaseScore = 0;
		mScoreLabel.text = mColor + mLaseScore;
		
		mArrowSprite.gameObject.SetActive(false);
	}

	public bool UpdateScore(int teamID, int score)
	{
		if(teamID != mTeamID) return false;

		mScoreLabel.text = mColor + score;
		if(mLaseScore != score)
		{
			mArrowSprite.gameObject.SetActive(true);
			mArrowSprite.spriteName = mLaseScore > score ? "ty-jt-h" : "ty-jt-l";
			// Invoke calls DisplayArrow by name after one second, so renaming that method stops
			// the arrow from being hidden.
			Invoke("DisplayArrow", 1);
		}
		mLaseScore = score;
		return true;
	}

	public void DisplayArrow()
	{
		mArrowSprite.gameObject.SetActive(false);
	}
	//>
}
