/*
 * Lets the player pick a team goal from three linked dropdown tables: a type, then an option
 * within that type, then a minimum level for that pair. It sends the chosen combination to the
 * server as a create-team request or a change-target request. Widgets are bound by name in
 * OnPostWidgetAssemble, and ManualAssembleUI gives every table the same item prefab; OnStart then
 * reads team state from TeamlistManager, and SetTip starts the cascade. Each fill step selects one
 * entry and at once fills the next table, so OnShowType leads to OnShowOption, which leads to
 * OnShowLevel, and a click in one table refills every table below it. The selection is held in the
 * type/option/level strings and the typeID/optionID/minLevel fields, which the dropdown openers
 * and OnClickConfirm check before acting.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// 创建队伍UI
/// </summary>
public class CreateTeamUI : ASteinUIBase
{
    private GameObject mTypeObj;
    private GameObject mOptionObj;
    private GameObject mLevelObj;
    /// <summary>
    /// Dropdown panels that ClickType, ClickOption and ClickLevel show and hide; every opener hides
    /// the other two, so only one panel is open at a time.
    /// </summary>
    private GameObject mTypeTween;
    private GameObject mOptionTween;
    private GameObject mLevelTween;
    private ContainerWidget mTypeTable;
    private ContainerWidget mOptionTable;
    private ContainerWidget mLevelTable;
    private UILabel mType;          //打开按钮label
    private UILabel mOption;
    private UILabel mLevel;
    private UILabel mTitleLabel;
    private UILabel mConfirmLabel;//confirm按钮上的label
    private ButtonWidget mBg;
    private ButtonWidget mBg2;
    private UIButton mConfirmBtn;
    /// <summary>
    /// A name is null while nothing is chosen in that table; ClickOption, ClickLevel and
    /// OnClickConfirm refuse to go on while a name they need is null.
    /// </summary>
    public string type;             //当前选中type（string）
    public string option;           //当前选中option（string）
    public string level;            //当前选中level（string）
    /// <summary>
    /// These IDs go to TeamBaseManager.getIndexID when a request is sent; they keep their last
    /// value between fills, while the click handlers reset the name strings to null.
    /// </summary>
    public int typeID;              //当前选中typeID
    public int optionID;            //当前选中optionID
    public int minLevel;            //当前选中minLevel
    /// <summary>
    /// Set in OnStart from TeamlistManager; it decides the title and confirm texts, which IDs start
    /// the cascade, and whether confirm sends a change-target or a create request.
    /// </summary>
    private bool mInTeam = false;   //（是否在队伍中，显示已有队伍信息）
    //显示数据list（3个table里的items）
    private List<FilOptionTemplate> ShowTypeCompList = new List<FilOptionTemplate>();
	/// <summary>
	/// Each list is cleared and rebuilt by its OnShow fill, and the matching OnClick handler reads
	/// it to move the selection highlight.
	/// </summary>
	private List<FilOptionTemplate> ShowOptionCompList = new List<FilOptionTemplate>() ;
    private List<FilOptionTemplate> ShowLevelCompList = new List<FilOptionTemplate>();
    private TeamlistManager.TeamInfo mTeam;
    /// <summary>
    /// PlayButtonEffect creates both on first use and reuses them for every later confirm click;
    /// obj is the object the effect plays on.
    /// </summary>
    private ParticleEffectProxy effectProxy_Btn = null;
    private GameObject obj;

    /// <summary>
    /// Uses the panels bound in OnPostWidgetAssemble; hiding all three here means the screen starts
    /// with every dropdown closed.
    /// </summary>
    public override void OnStart(object param = null)
    {
        //初始化界面
        mTypeTween.SetActive(false);
        mOptionTween.SetActive(false);
        mLevelTween.SetActive(false);

		// Team state must be read before SetTip, which uses both fields to choose the texts and
		// the IDs to preselect.
		mInTeam = TeamlistManager.GetInstance().mInTeam;
        mTeam = TeamlistManager.GetInstance().mTeam;
		SetTip();
    }

    public override void OnOpenBegin()
    {
    }


    protected override void InitUI()
    {
        base.InitUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    //根据是否在队伍中，显示当前队伍已有信息
    private void SetTip()
    {
        // In a team, the cascade starts from the existing team's targetType. Otherwise
        // TeamlistManager.teamType is used when it is above 0, else -1, which selects the first
        // type. Example: teamType 0 gives OnShowType(-1) and item 0 is selected.
        if (mInTeam)
        {
            mTitleLabel.text = ManualLangCommon.GetString(1000861);
            mConfirmLabel.text = ManualLangCommon.GetString(1000862);
            OnShowType(mTeam.targetType);
        }
        else
        {
            mTitleLabel.text = ManualLangCommon.GetString(437);
            mConfirmLabel.text = ManualLangCommon.GetString(3000);

            int teamType = TeamlistManager.GetInstance().teamType;
            if (teamType <= 0)
            {
                OnShowType(-1);
            }
            else
            {
                OnShowType(TeamlistManager.GetInstance().teamType);
            }
        }
    }

    /// <summary>
    /// 显示事件类型（text）
    /// </summary>
    private void OnShowType( int index = -1)
    {
        ShowTypeCompList.Clear();
        // Every target type ID is boxed into an object array because SetContents takes objects;
        // each item's SetContentImpl unboxes it back into data.
        List<int> types = TeamBaseManager.GetInstance().AllTargetTypeList();
        List<object> objectList = new List<object>();

        for (int i = 0; i < types.Count; i++)
        {
            object obj = types[i];
            objectList.Add(obj);
        }
        if (objectList != null)
        {
            mTypeTable.SetContents(objectList.ToArray(), -1);
            mTypeTable.container.Reposition();
            for (int i = 0; i < mTypeTable.container.Count; ++i)
            {
                GameObject obj = mTypeTable.container.GetItem(i).gameObject;
                UIEventListener.Get(obj).onClick = OnClickType;
                FilOptionTemplate comp = obj.GetComponent<FilOptionTemplate>();
                comp.SetTargetType();

                // && binds tighter than ||, so this reads (first item and no preferred ID) or
                // (item ID equals the preferred ID). Example: index 3 with types [1,3,5] selects
                // the second item, and index -1 selects item 0. If index matches no item, this
                // loop selects nothing and typeID keeps its earlier value.
                if (i == 0 && index == -1 || comp.TypeID == index)
                {
                    typeID = comp.TypeID;
                    type = comp.TypeName;
                    mType.text = type;
                    // The selected type at once fills the option table with a target to preselect:
                    // the current team's targetID when in a team, TeamlistManager.teamTargetID
                    // when a teamType is set, otherwise -1 for the first option.
                    if (mInTeam)
                    {
                         OnShowOption(mTeam.targetID);
                    }
                    else
                    {
                        if (TeamlistManager.GetInstance().teamType > 0)
                        {
                            OnShowOption( TeamlistManager.GetInstance().teamTargetID);
                        }
                        else
                        {
                            OnShowOption(-1);
                        }
                    }
                }
                // Only items whose TypeID equals typeID show their mSelect highlight.
                NGUITools.SetActive(comp.mSelect, comp.TypeID == typeID);
                ShowTypeCompList.Add(comp);
            }
        }
    }

    /// <summary>
    /// 点击事件类型（显示option）
    /// </summary>
    /// <param name="go"></param>
    private void OnClickType(GameObject go)
    {
        // Changing the type clears the option and level names and labels. OnShowOption() then runs
        // with -1, so the first option of the new type is selected, and through OnShowLevel its
        // first level. Example: clicking type 5 whose targets are [51,52] leaves optionID 51 and
        // the first level of (5,51).
        FilOptionTemplate temp = go.GetComponent<FilOptionTemplate>();
        typeID = temp.TypeID;
        type = temp.TypeName;

        option = null;
        level = null;
        mType.text = type;
        mOption.text = null;
        mLevel.text = null;

        NGUITools.SetActive(mTypeTween, false);
        //选中效果
        for (int i = 0; i < ShowTypeCompList.Count; i++)
        {
            NGUITools.SetActive(ShowTypeCompList[i].mSelect,ShowTypeCompList[i].TypeID == typeID);
        }

        OnShowOption();

    }

	/// <summary>
	/// 显示事件名称(text)
	/// </summary>
	private void OnShowOption( int targetID = -1)
	{
		ShowOptionCompList.Clear ();
        // The targets come from the current typeID, so typeID must be set before this runs.
        List<int> options = TeamBaseManager.GetInstance().getTargetListByType(typeID);
        List<object> objectList = new List<object>();
        for (int i = 0; i < options.Count; i++)
        {
            object obj = options[i];
            objectList.Add(obj);
        }
		if (objectList != null) {
			mOptionTable.SetContents (objectList.ToArray (), -1);
			mOptionTable.container.Reposition ();
		    // Records whether the loop selected an item, so the fallback below can take item 0
		    // when targetID matches none of this type's targets.
		    bool targetMatch = false;
			for (int i = 0; i < mOptionTable.container.Count; ++i) {
					GameObject obj = mOptionTable.container.GetItem (i).gameObject;
					UIEventListener.Get (obj).onClick = OnClickOption;
					FilOptionTemplate comp = obj.GetComponent< FilOptionTemplate> ();
					// TypeID must be set before SetTarget, which looks the name up by (TypeID,
					// TargetID).
					comp.TypeID = typeID;
					comp.SetTarget ();
			    // Same precedence as in OnShowType: the first item when targetID is -1, or the
			    // item whose TargetID equals targetID; each selection also refills the level
			    // table.
			    if (i == 0 && targetID == -1 || comp.TargetID == targetID)
			    {
			        optionID = comp.TargetID;
			        option = comp.TargetName;   
			        mOption.text = option;
                    OnShowLevel();
			        targetMatch = true;
			    }
			    NGUITools.SetActive(comp.mSelect, comp.TargetID == optionID);
					ShowOptionCompList.Add (comp);
				}
			// Fallback when the preferred target is not in this type. Example: targetID 99 with
			// targets [51,52] gives optionID 51. With an empty list, optionID and option keep
			// their values.
			if (false == targetMatch && mOptionTable.container.Count>0)
			{
                GameObject obj = mOptionTable.container.GetItem(0).gameObject;
                FilOptionTemplate comp = obj.GetComponent<FilOptionTemplate>();
                optionID = comp.TargetID;
                option = comp.TargetName;
                mOption.text = option;
                OnShowLevel();
			}
			}
	}
		

	/// <summary>
	/// 点击消息类型子项（显示level）
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickOption(GameObject go)
	{
        // Picking an option clears the level, and OnShowLevel then selects the first level of the
        // new (typeID, optionID) pair.
        FilOptionTemplate temp = go.GetComponent<FilOptionTemplate>();
        optionID = temp.TargetID;
        option = temp.TargetName;

        level = null;
        mOption.text = option;
        mLevel.text = null;
        NGUITools.SetActive(mOptionTween, false);

        //选中效果
        for (int i = 0; i < ShowOptionCompList.Count; i++)
        {
            NGUITools.SetActive(ShowOptionCompList[i].mSelect,ShowOptionCompList[i].TargetID == optionID);
        }

        OnShowLevel();
    }

	/// <summary>
	/// 显示等级（text）
	/// </summary>
	private void OnShowLevel()
	{
		ShowLevelCompList.Clear ();
		// Each entry is an int[] whose element 0 is the minimum level shown. The table contents
		// are only the indices 0..n-1, and the real limits are passed to SetLevel by that index.
		List<int[]> leveLimit = TeamBaseManager.GetInstance ().getLevelLimitList (typeID,optionID);
		List<object> objectList = new List<object>();
	    for (int i = 0; i < leveLimit.Count; i++)
	    {
	        objectList.Add(i);
	    }


		if (leveLimit != null) {
			mLevelTable.SetContents (objectList.ToArray (), -1);
		    mLevelTable.container.Reposition();
            for (int i = 0; i < mLevelTable.container.Count; ++i)
            {
                GameObject obj = mLevelTable.container.GetItem(i).gameObject;
                UIEventListener.Get(obj).onClick = OnClickLevel;
				FilOptionTemplate comp = obj.GetComponent<FilOptionTemplate>();
				comp.SetLevel (leveLimit.Count, leveLimit[i]);

                // The level table always resets to its first entry; unlike type and option, it has
                // no preferred value. Example: limits [[10,…],[30,…]] select minLevel 10.
                if (i == 0)
                {
                    minLevel = comp.minLevel;
                    level = comp.Level;
                    mLevel.text = level;
                }
                // The highlight matches on minLevel, so entries that share a minimum level are
                // highlighted together.
                NGUITools.SetActive(comp.mSelect, comp.minLevel == minLevel);

                ShowLevelCompList.Add(comp);
            }
        }
    }

    /// <summary>
    /// 等级
    /// </summary>
    /// <param name="go"></param>
    private void OnClickLevel(GameObject go)
    {
        // Only the level state changes; type and option stay as they are.
        FilOptionTemplate temp = go.GetComponent<FilOptionTemplate>();
        minLevel = temp.minLevel;
        level = temp.Level;

        mLevel.text = level;

        //选中效果
        for (int i = 0; i < ShowLevelCompList.Count; i++)
        {
            NGUITools.SetActive(ShowLevelCompList[i].mSelect,ShowLevelCompList[i].minLevel == minLevel);
        }

        NGUITools.SetActive(mLevelTween, false);
    }

    /// <summary>
    /// Binds fields by the widget GameObject's name and ignores other names; the three header
    /// objects get their dropdown open/close handlers here.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "DestinationObj":
                mTypeObj = widget.widgetGo;
                UIEventListener.Get(mTypeObj).onClick = ClickType;
                break;
            case "OptionObj":
                mOptionObj = widget.widgetGo;
                UIEventListener.Get(mOptionObj).onClick = ClickOption;
                break;
            case "LevelObj":
                mLevelObj = widget.widgetGo;
                UIEventListener.Get(mLevelObj).onClick = ClickLevel;
                break;

            case "DestiTween":
                mTypeTween = widget.widgetGo;
                break;
            case "OptionTween":
                mOptionTween = widget.widgetGo;
                break;
            case "LevelTween":
                mLevelTween = widget.widgetGo;
                break;

            case "bg":
                mBg = widget as ButtonWidget;

                break;
            case "bg2":
                mBg2 = widget as ButtonWidget;

                break;
            case "ConfirmBtn":
                mConfirmBtn = (widget as SUIButtonWidget).button;
                break;

            case "DestiTable":
                mTypeTable = widget as ContainerWidget;
                break;
            case "OptionTable":
                mOptionTable = widget as ContainerWidget;
                break;
            case "LevelTable":
                mLevelTable = widget as ContainerWidget;
                break;

            case "Destination":
                mType = (widget as SUILableWidget).lable;
                break;

            case "Option":
                mOption = (widget as SUILableWidget).lable;
                break;
            case "LevelLimit":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "TitleLabel":
                mTitleLabel = (widget as SUILableWidget).lable;
                break;
            case "ConfirmLabel":
                mConfirmLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// All three tables use the same FilOptionTemplate prefab. What an item shows depends on
    /// whether OnShowType, OnShowOption or OnShowLevel calls SetTargetType, SetTarget or SetLevel
    /// on it. The tables must already be bound by OnPostWidgetAssemble.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        FilOptionTemplate template = SteinGeneralUtils.EnsureComponent<FilOptionTemplate>(Module.LoadGameObject("FilOptionTemplate"));
        mTypeTable.SetPrefab(template);
        mOptionTable.SetPrefab(template);
        mLevelTable.SetPrefab(template);
    }

    /// <summary>
    /// A second click closes the panel. When opening, the panel starts at scale (1, 0.1, 1) and
    /// iTween grows it to full size over 0.2 s, so it unfolds vertically; the other two panels are
    /// hidden.
    /// </summary>
    private void ClickType(GameObject go)
    {
        if (mTypeTween.activeInHierarchy == true)
        {
            NGUITools.SetActive(mTypeTween.gameObject, false);
            return;
        }
        mTypeTween.transform.localScale = Vector3.right + Vector3.forward + Vector3.up * .1f;
        iTween.ScaleTo(mTypeTween, Vector3.one, .2f);
        NGUITools.SetActive(mTypeTween.gameObject, true);
        NGUITools.SetActive(mOptionTween.gameObject, false);
        NGUITools.SetActive(mLevelTween.gameObject, false);
    }

    /// <summary>
    /// Refuses with text 414 while no type is chosen; otherwise toggles the panel the same way as
    /// ClickType.
    /// </summary>
    private void ClickOption(GameObject go)
    {
        if (type == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(414), 3.0f);
            return;
        }

        if (mOptionTween.activeSelf == true)
        {
            NGUITools.SetActive(mOptionTween.gameObject, false);
            return;
        }
        mOptionTween.transform.localScale = Vector3.right + Vector3.forward + Vector3.up * .1f;
        iTween.ScaleTo(mOptionTween, Vector3.one, .2f);
        NGUITools.SetActive(mTypeTween.gameObject, false);
        NGUITools.SetActive(mOptionTween.gameObject, true);
        NGUITools.SetActive(mLevelTween.gameObject, false);
    }

    /// <summary>
    /// Needs both a type (text 414) and an option (text 415) before the level panel can open.
    /// </summary>
    private void ClickLevel(GameObject go)
    {
        if (type == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(414), 3.0f);
            return;
        }
        if (option == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(415), 3.0f);
            return;
        }

        if (mLevelTween.activeInHierarchy == true)
        {
            NGUITools.SetActive(mLevelTween.gameObject, false);
            return;
        }
        mLevelTween.transform.localScale = Vector3.right + Vector3.forward + Vector3.up * .1f;
        iTween.ScaleTo(mLevelTween, Vector3.one, .2f);
        NGUITools.SetActive(mTypeTween.gameObject, false);
        NGUITools.SetActive(mOptionTween.gameObject, false);
        NGUITools.SetActive(mLevelTween.gameObject, true);
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }



	public override bool FullScreen {
		get {
			return true;
		}
	}

	public override UIAnimatorType OpenAnim {
		get {
			return UIAnimatorType.Move;
		}
	}

	public override void OnStop(object param = null)
	{

	}

    /// <summary>
    /// The button effect plays before validation, so it also shows when the request is refused.
    /// Checks run in the order type, option, level, and only the first missing one is reported. In
    /// a team, a change-target request is sent and the screen closes; otherwise a create request is
    /// sent and the screen stays open.
    /// </summary>
    public void OnClickConfirm()
    {
        PlayButtonEffect(mConfirmBtn);
        if (type == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(414), 3.0f);
            return;
        }
        if (option == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(415), 3.0f);
            return;
        }
        if (level == null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(416), 3.0f);
            return;
        }

        if (mInTeam)
        {
            SendChangeTargetReq();
            SelfClose();
        }
        else
        {
            SendCreateReq();
        }
    }

    /// <summary>
    /// The server gets one index ID, which TeamBaseManager derives from typeID, optionID and
    /// minLevel, rather than the three values; the message object for 2602 comes from
    /// GameServerHelper before the data is set.
    /// </summary>
    private void SendCreateReq()
    {
        ProtoTeam.C2602_TeamCreateReqMessage msg = new ProtoTeam.C2602_TeamCreateReqMessage();
        msg.indexId = TeamBaseManager.GetInstance().getIndexID(typeID, optionID, minLevel);
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(2602);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Same as SendCreateReq, but uses message 2621 for an existing team.
    /// </summary>
    private void SendChangeTargetReq()
    {
        ProtoTeam.C2621_TeamChangeTargetReqMessage msg = new ProtoTeam.C2621_TeamChangeTargetReqMessage();
        msg.indexId = TeamBaseManager.GetInstance().getIndexID(typeID, optionID, minLevel);
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(2621);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Closes the screen through SteinModuleManager with the team module ID.
    /// </summary>
    public void OnClickBg()
    {
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTeam.MODULE_ID, 1, null);
    }

    /// <summary>
    /// Closes every dropdown and leaves the selection unchanged.
    /// </summary>
    public void OnClickBg2()
    {
        NGUITools.SetActive(mTypeTween.gameObject, false);
        NGUITools.SetActive(mOptionTween.gameObject, false);
        NGUITools.SetActive(mLevelTween.gameObject, false);
    }
    /// <summary>
    /// One host object and one proxy serve every call. The host is renamed, placed beside the
    /// button and given a UITexture only when the button's parent has no child named after the
    /// button plus "effect", so later clicks reuse it. Play is given the effect ID as a string.
    /// </summary>
    private void PlayButtonEffect(UIButton btn)
    {
        if (obj == null)
        {
            obj = new GameObject();
        }
        if (!btn.transform.parent.Find(btn.name + "effect"))
        {
            obj.name = btn.name + "effect";
            obj.transform.parent = btn.transform.parent;
            obj.transform.localPosition = btn.transform.localPosition;
            obj.AddComponent<UITexture>();
        }


        if (effectProxy_Btn == null)
        {
            effectProxy_Btn = new ParticleEffectProxy(obj);
        }
        //粒子特效
        effectProxy_Btn.Play(23264.ToString(), false);
    }

}
