/*
 * Builds and updates the name plate shown above a character. The plate holds a name coloured by
 * relation, an optional title with a background image, marriage and union lines, grade and PvP
 * star icons, a shout bubble and a transit-stage label. OnPostWidgetAssemble first stores each
 * widget by its GameObject name. Setup then fills the widgets from the owner's actor model and
 * subscribes to actor, player and manager events, and each of these later rewrites one part. Most
 * show and hide changes set parentTable.repositionNow, and the table's reposition callback then
 * toggles the table off and on. OnRemove detaches the handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HudName : ACharacterHudItem
{
    private GameObject titleObj;
    private UIIcon bgSprite;
    public UISprite gradeSprite;
    private UISprite nationSprite;
    private UILabel titleName;
    private UILabel marriageInfo;
    private UILabel unionLabel;
    private UISprite titleBG2;
    private UISprite unionBG;
    private UISprite marriageBG;
    private UITable parentTable;
    private UIPanel mShoutPanel;
    private UILabel mShoutContent;
    /// <summary>
    /// Set by Setup. Every handler reads owner.ActorModel again when it runs, so it always works on
    /// the model the owner holds at that moment.
    /// </summary>
    private XBActorCharacter owner;
    private UISprite mStarSprite;
    private UILabel mStarLabel;
    public UILabel mTransitLabel;

    /// <summary>
    /// Guards the relation and evil-value subscriptions so that only the first Setup with an actor
    /// attaches them. Nothing in this class clears the flag.
    /// </summary>
    private bool relationChangeFlag = false;

    private static Dictionary<string, int> aip;
    
    /// <summary>
    /// Assigned from the text_lable widget. Setup, the handlers and OnRemove use it without a null
    /// check, so that widget must be assembled before Setup runs.
    /// </summary>
    public UILabel nameLable
    {
        get; private set;
    }


    private void OnEnable()
    {
        
    }

    public override float Height
    {
        get { return 20; }
    }

    public override int Pos
    {
        get { return 1; }
    }

    public override HudType type
    {
        get { return HudType.SpriteName; }
    }

   

    /// <summary>
    /// Stops a pending RepostionReset coroutine so that it does not toggle the table after this
    /// object is disabled.
    /// </summary>
    private void OnDisable()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Runs once for each assembled widget. The switch matches the widget GameObject's name and
    /// stores the pieces that later steps use; NameTable and names not listed are ignored. The
    /// result of each Find is used directly, so the named child must exist.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "TitleDisplay":
                titleObj = widget.widgetGo;
                bgSprite = widget.widgetGo.transform.Find("TitleBg").GetComponent<UIIcon>();
                bgSprite.mMakePerfect = true;
                titleName = widget.widgetGo.transform.Find("TitleName").GetComponent<UILabel>();
                titleBG2 = widget.widgetGo.transform.Find("TitleBg2").GetComponent<UISprite>();
                break;
            case "MarriageInfo":
                marriageInfo = widget.widgetGo.GetComponent<UILabel>();
                marriageBG = widget.widgetGo.transform.Find("MarriageBg").GetComponent<UISprite>();
                break;
            case "Table":
                parentTable = widget.widgetGo.GetComponent<UITable>();
                // Makes every layout pass of the table call OnParentTableReposition.
                parentTable.onReposition = OnParentTableReposition;
                break;
            case "NameTable":
                break;
            case "text_lable":
                nameLable = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "grade":
                // The grade, nation and transit_label widgets are cast with as, and their inner
                // sprite or label is read straight away, so they must be those wrapper types.
                gradeSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "nation":
                nationSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "Union":
                unionLabel = widget.widgetGo.GetComponent<UILabel>();
                unionBG = widget.widgetGo.transform.Find("UnionBg").GetComponent<UISprite>();
                break;
            case "Shout":
                mShoutPanel = widget.widgetGo.GetComponent<UIPanel>();
                break;
            case "Content":
                mShoutContent = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "star":
                mStarSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "starValue":
                mStarLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "transit_label":
                mTransitLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// Expects character to be an XBActorCharacter. Each event here is removed before it is added,
    /// so calling Setup again leaves one handler per event instead of stacking copies.
    /// </summary>
    public override void Setup(IHUDOwner character)
    {
        owner = character as XBActorCharacter;
        XBActor actor = owner.ActorModel;

        if (actor != null)
        {   
            if (!relationChangeFlag)
            {
                relationChangeFlag = true;
                actor.OnRelationChange -= OnRelationChange;
                actor.OnRelationChange += OnRelationChange;
                if (actor is GameRolePlayer)
                {
                    (actor as GameRolePlayer).EvilValueChangeEvt -= EvilValueChangeEvt;
                    (actor as GameRolePlayer).EvilValueChangeEvt += EvilValueChangeEvt;
                }
            }
            // The shout bubble starts hidden, and ShoutChangeEvt shows it when content arrives.
            if (mShoutPanel != null)
            {
                NGUITools.SetActive(mShoutPanel.gameObject, false);
            }
            actor.OnShoutChange -= ShoutChangeEvt;
            actor.OnShoutChange += ShoutChangeEvt;

            // Becomes true only when a positive grade icon is shown. It then decides whether the
            // marriage, union and fallback title backgrounds appear.
            bool isBlueOrGolden = false;
            if (gradeSprite != null)
            {
                // A GradeId of 0 or less hides the icon. Otherwise the number itself is the sprite
                // name; for example, grade 3 uses the sprite "3".
                if (actor.GradeId <= 0)
                {
                    gradeSprite.gameObject.SetActive(false);
                }
                else
                {
                    gradeSprite.gameObject.SetActive(true);
                    gradeSprite.spriteName = actor.GradeId.ToString();
                    gradeSprite.MakePixelPerfect();
                    isBlueOrGolden = true;
                }
            }

            if (mStarSprite != null)
            {
                // Subscribes to the 1v1 data change, then refreshes once so the star matches the
                // data already held.
                Battle1v1Data.GetInstance().ssd -= OnActorPvPStarChange;
                    Battle1v1Data.GetInstance().ssd += OnActorPvPStarChange;

                OnActorPvPStarChange();
            }

            // The marriage and union lines start hidden and are shown again below only for players
            // whose value is not empty.
            if (marriageInfo != null)
            {
                NGUITools.SetActive(marriageInfo.gameObject, false);
            }

            if (unionLabel != null)
            {
                NGUITools.SetActive(unionLabel.gameObject, false);
            }
            // Worked out once here and put in front of the marriage, union and name texts.
            string nameColor = GetNameColor(actor);

            if (actor is XBPlayer)
            {
                (actor as XBPlayer).HideHudNameInvoke -= HideHudName;
                (actor as XBPlayer).HideHudNameInvoke += HideHudName;

                (actor as XBPlayer).SetMarriageChangeInvoke -= OnMarriageChange;
                (actor as XBPlayer).SetMarriageChangeInvoke += OnMarriageChange;
                // This local hides the marriageInfo field, which is why the label is reached
                // through this.
                string marriageInfo = (actor as XBPlayer).MarriageInfo;
                if (!string.IsNullOrEmpty(marriageInfo))
                {
                    this.marriageInfo.text = nameColor + marriageInfo;
                    NGUITools.SetActive(this.marriageInfo.gameObject, true);
                    // The line's background shows only when a grade icon is shown.
                    marriageBG.gameObject.SetActive(isBlueOrGolden);
                }

                (actor as XBPlayer).SetUnionChangeInvoke -= OnUnionChange;
                (actor as XBPlayer).SetUnionChangeInvoke += OnUnionChange;
                string unionName = (actor as XBPlayer).UnionName;
                if (!string.IsNullOrEmpty(unionName))
                {
                    this.unionLabel.text = nameColor + unionName;
                    NGUITools.SetActive(this.unionLabel.gameObject, true);
                    unionBG.gameObject.SetActive(isBlueOrGolden);
                }
            }
            // Bosses get an empty name. Other monsters with a positive level use localized format
            // 477, fed the colour, name and level. A level of 0 or less shows just the colour and
            // name.
            if (actor is XBMonster)
            {
                if ((actor as XBMonster).IsBoss)
                {
                    nameLable.text = string.Empty;
                } else if (actor.Level > 0)
                {
                    nameLable.text = string.Format(ManualLangCommon.GetString(477), nameColor, actor.Name,
                        actor.Level);
                }
                else
                {
                    nameLable.text = string.Format("{0}{1}", nameColor, actor.Name);
                }
            }
            else
            {
                // Names that are not monsters close the colour tag with NGUI's [-] marker.
                nameLable.text = nameColor + actor.Name + "[-]";
            }

            if (titleObj != null)
            {
                // Without titleInfo the whole title object is hidden.
                if (actor.characterData.titleInfo != null)
                {
                    titleObj.SetActive(true);
                     titleName.text = actor.characterData.titleInfo.titleName;
                    titleName.fontSize = actor.characterData.titleInfo.fontSize;
                    // The gradient and outline colours are parsed only when there is title text.
                    if (!string.IsNullOrEmpty(actor.characterData.titleInfo.titleName))
                    {
                        titleName.gradientTop =
                            NGUIText.ParseColor24(actor.characterData.titleInfo.titleColor, 0);
                        titleName.gradientBottom =
                            NGUIText.ParseColor24(actor.characterData.titleInfo.gradualColor, 0);
                        titleName.effectColor =
                            NGUIText.ParseColor24(actor.characterData.titleInfo.strokeColor, 0);
                    }

                    NGUITools.SetActive(bgSprite.gameObject, true);
                    // OnIconLoadComplete removes itself after one call, so the handler is attached
                    // again for each new icon.
                    bgSprite.OnIconSetComplete -= OnIconLoadComplete;
                    bgSprite.OnIconSetComplete += OnIconLoadComplete;
                    int imageId = 0;
                    // A backImageId that is not a number leaves imageId at 0, because TryParse
                    // writes 0 when it fails.
                    int.TryParse(actor.characterData.titleInfo.backImageId, out imageId);
                    bgSprite.IconID = imageId;
                    bgSprite.mMakePerfect = true;
                    // For example, "abc" or "0" hides the image and shows titleBG2 only when a
                    // grade is shown, while "12" keeps the image and hides titleBG2.
                    if (imageId <= 0)
                    {
                        NGUITools.SetActive(bgSprite.gameObject, false);
                        titleBG2.gameObject.SetActive(isBlueOrGolden);
                    } else
                    {
                        titleBG2.gameObject.SetActive(false);
                    }

                }
                else
                {
                    titleObj.SetActive(false);
                }
            }


            
        }
        else
        {
            if (titleObj != null)
            {
                titleObj.SetActive(false);
            }
        }

        // In any scene type not in this list, the title starts hidden. HideHudName also applies
        // the scene manager's mate and guild flags.
        bool startedHide = SteinSceneManager.GetInstance().sceneType != SceneType.MainCity
                           && SteinSceneManager.GetInstance().sceneType != SceneType.FactionWarLogic
                           && SteinSceneManager.GetInstance().sceneType != SceneType.AngleChest
                           && SteinSceneManager.GetInstance().sceneType != SceneType.UnionResFight
                           && SteinSceneManager.GetInstance().sceneType != SceneType.MarryParty
                           && SteinSceneManager.GetInstance().sceneType != SceneType.DefaultLogic;
        HideHudName(startedHide);
        if (gradeSprite)
        {
            // Anchors the grade icon using offsets taken from the name label's current width, so
            // this must run after the name text is set.
            gradeSprite.SetAnchor(nameLable.gameObject, -120, -10, -nameLable.width, 10);
            gradeSprite.MakePixelPerfect();
        }
        if (mTransitLabel)
        {
            // Removing before adding keeps one handler, and the immediate refresh covers a stage
            // that was set before Setup.
            TransitManager.GetInstance().TransitSucessEvent -= RefreshTransitLabel;
            TransitManager.GetInstance().TransitSucessEvent += RefreshTransitLabel;
            RefreshTransitLabel();
        }
    }

    /// <summary>
    /// Runs once per icon. It unsubscribes itself, asks the table to lay out again with the loaded
    /// background, and makes the background pixel-perfect.
    /// </summary>
    private void OnIconLoadComplete()
    {
        bgSprite.OnIconSetComplete -= OnIconLoadComplete;
        if (parentTable != null)
        {
            parentTable.repositionNow = true;
        }
        UISprite bg = bgSprite.GetComponent<UISprite>();
        bg.MakePixelPerfect();
    }

    private void OnParentTableReposition()
    {
        // On every reposition, each of these three labels is set to its trimmed text plus one
        // trailing space. titleName and marriageInfo must therefore both have been assembled.
        nameLable.text = nameLable.text.Trim()+" ";
        titleName.text = titleName.text.Trim() + " ";
        marriageInfo.text = marriageInfo.text.Trim() + " ";

        //Ngui的reposition会多扩张1个像素，所以无奈了这么写了
        parentTable.gameObject.SetActive(false);
        parentTable.gameObject.SetActive(true);

        // Unity will not start a coroutine on an inactive object, which is why this check comes
        // first.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine("RepostionReset");
        }
    }

    /// <summary>
    /// Repeats the off and on toggle of the table half a second after a reposition. OnDisable stops
    /// it if the object goes inactive first.
    /// </summary>
    private IEnumerator RepostionReset()
    {
        yield return new WaitForSeconds(0.5f);
        parentTable.gameObject.SetActive(false);
        parentTable.gameObject.SetActive(true);
    }

    /// <summary>
    /// Colours the name from the local role player's evil value, not this actor's. A value of 200
    /// or more gives red, while 199 stays white.
    /// </summary>
    private void EvilValueChangeEvt()
    {
        XBActor actor = owner.ActorModel;
        string nameStr = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_WHITE);
        if (RoleCharacter.GetInstance().RolePlayer.EvilValue >= 200)
        {
            nameStr = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_RED);
        }
        nameLable.text = nameStr + actor.Name + "[-]";
    }
    /// <summary>
    /// Works out the colour again with GetNameColor; curValue itself is never read.
    /// </summary>
    private void OnRelationChange(int curValue)
    {
        XBActor actor = owner.ActorModel;
        string nameColor = GetNameColor(actor);
        nameLable.text = nameColor + actor.Name + "[-]";
    }
    /// <summary>
    /// Unlike Setup, the new text gets no colour prefix and the background is left alone. An empty
    /// string hides the line, and both paths lay out the table again.
    /// </summary>
    private void OnMarriageChange(string info)
    {
        if (info != string.Empty)
        {
            marriageInfo.text = info;
            NGUITools.SetActive(marriageInfo.gameObject, true);
        } else
        {
            NGUITools.SetActive(marriageInfo.gameObject, false);
        }
        parentTable.repositionNow = true;
    }
    /// <summary>
    /// A null or empty name hides the union line. Otherwise the raw name is shown without a colour
    /// prefix, and the table is laid out again.
    /// </summary>
    public void OnUnionChange(string unionName)
    {
        if (string.IsNullOrEmpty(unionName))
        {
            NGUITools.SetActive(unionLabel.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(unionLabel.gameObject, true);
            unionLabel.text = unionName;
        }
        parentTable.repositionNow = true;
    }

    /// <summary>
    /// A camp above 0 shows the icon that CommonTools.GetCampIcon returns, and 0 or less hides it.
    /// nationSprite must have been assembled.
    /// </summary>
    public void OnActorCampChange(int camp)
    {
        if (camp > 0)
        {
            nationSprite.gameObject.SetActive(true);
            nationSprite.spriteName = CommonTools.GetCampIcon(camp);
        }
        else
        {
            nationSprite.gameObject.SetActive(false);
        }
    }

    public void OnActorPvPStarChange()
    {
        XBActor actor = owner.ActorModel;
        if (actor == null)
        {
            return;
        }

        // Only actors whose CharacterType is 0 or -1 and whose RoleId is numeric go on. For all
        // others the star widgets are left as they were.
        if (actor.CharacterType != 0 && actor.CharacterType != -1)
        {
            return;
        }

        if (!CommonTools.IsNumic(actor.RoleId))
        {
            return;
        }

        int value = Battle1v1Data.GetInstance().GetMeleeFourPlayerScore(int.Parse(actor.RoleId));
        if (value <= 0)
        {
            mStarSprite.gameObject.SetActive(false);
            return;
        }
        mStarSprite.gameObject.SetActive(true);
        // The score holds two values. For example, 30012 gives icon type 3 and a star count of 12,
        // while 0 or less hides the star.
        int type = value/10000;
        int starValue = value%10000;
        mStarSprite.spriteName = CommonTools.GetTeam4Icon(type);
        mStarSprite.MakePixelPerfect();
        mStarLabel.text = starValue.ToString();
    }

    /// <summary>
    /// Acts only on players. isHide controls only the title; the marriage and union lines follow
    /// the scene manager's notShowMate and nowShowGuild flags.
    /// </summary>
    public void HideHudName(bool isHide)
    {
        if (owner == null)
        {
            return;
        }

        XBActor actor = owner.ActorModel;
        if (actor == null)
        {
            return;
        }

        if (!(actor is XBPlayer))
        {
            return;
        }

        if (actor.characterData.titleInfo != null && titleObj != null)
        {
            titleObj.SetActive(!isHide);
        }

        HideMarriage(SteinSceneManager.GetInstance().notShowMate);
        HideUnion(SteinSceneManager.GetInstance().nowShowGuild);

        // A new layout is asked for whenever a player is handled, even if nothing changed.
        parentTable.repositionNow = true;
    }

    /// <summary>
    /// Toggles the line only when the player has marriage text, so an empty value stays hidden.
    /// </summary>
    public void HideMarriage(bool isHide)
    {
        if (owner == null)
        {
            return;
        }

        XBActor actor = owner.ActorModel;
        if (actor == null)
        {
            return;
        }

        if (!(actor is XBPlayer))
        {
            return;
        }

        string marriageInfo = (actor as XBPlayer).MarriageInfo;
        if (!string.IsNullOrEmpty(marriageInfo))
        {
            NGUITools.SetActive(this.marriageInfo.gameObject, !isHide);
        }
    }

    /// <summary>
    /// Follows the same rule as HideMarriage, but for the union name and label.
    /// </summary>
    public void HideUnion(bool isHide)
    {
        if (owner == null)
        {
            return;
        }

        XBActor actor = owner.ActorModel;
        if (actor == null)
        {
            return;
        }

        if (!(actor is XBPlayer))
        {
            return;
        }

        string unionName = (actor as XBPlayer).UnionName;
        if (!string.IsNullOrEmpty(unionName))
        {
            NGUITools.SetActive(this.unionLabel.gameObject, !isHide);
        }
    }

    /// <summary>
    /// The local role player's own name is always "[ffff00]", checked before the table. Types 1 to
    /// 4 map to ColorUtils colours and 20 to 23 to fixed hex tags. Type 0 and any unknown type stay
    /// white.
    /// </summary>
    private string GetNameColor(XBActor actor)
    {
        string nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_WHITE);
        if (actor.RoleId.Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            return "[ffff00]";
        }
        switch (actor.characterData.hudNameColorType)
        {
            case 0:
                break;
            case 1:
                nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_BLUE);
                break;
            case 2:
                nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_RED);
                break;
            case 3:
                nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_GREEN);
                break;
            case 4:
                nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_GOLD);
                break;
            case 20:
                nameColor = "[ff9999]";
                break;
            case 21:
                nameColor = "[ff6699]";
                break;
            case 22:
                nameColor = "[ff3200]";
                break;
            case 23:
                nameColor = "[cd0000]";
                break;
            default:
                nameColor = ColorUtils.GetColorStr(ColorUtils.ITEM_NAME_WHITE);
                break;
        }
        return nameColor;
    }

    public override void OnRemove()
    {
        nameLable.text = string.Empty;
        // Any exception thrown here, for example from a null owner, is only logged, so
        // CancelInvoke still runs.
        try
        {
            XBActor actor = owner.ActorModel;
            if (actor != null)
            {
                // The evil handler is removed when the actor is a GameRolePlayer. The transit
                // handler is always removed.
                if (actor is GameRolePlayer)
                {
                    (actor as GameRolePlayer).EvilValueChangeEvt -= EvilValueChangeEvt;
                }
                TransitManager.GetInstance().TransitSucessEvent -= RefreshTransitLabel;
                actor.OnRelationChange -= OnRelationChange;
                actor.OnShoutChange -= ShoutChangeEvt;
                actor.SetActorCampChangeInvoke -= OnActorCampChange;
                if (actor is XBPlayer)
                {
                    (actor as XBPlayer).HideHudNameInvoke -= HideHudName;
                    (actor as XBPlayer).SetMarriageChangeInvoke -= OnMarriageChange;
                    (actor as XBPlayer).SetUnionChangeInvoke -= OnUnionChange;
                }
                Battle1v1Data.GetInstance().ssd -= OnActorPvPStarChange;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("hud name destory error!!");
        }
        // Drops a pending HideShout that ShoutChangeEvt scheduled.
        CancelInvoke();
    }

    /// <summary>
    /// Ignores empty content. It shows the bubble, hides the title and reapplies the mate and guild
    /// flags, and HideShout runs 5 seconds later. Each new shout schedules one more Invoke.
    /// </summary>
    public void ShoutChangeEvt(string content)
    {
        if (string.IsNullOrEmpty(content) || mShoutPanel == null)
        {
            return;
        }

        mShoutPanel.gameObject.SetActive(true);
        mShoutPanel.RefreshAll();
        mShoutContent.text = content;
        HideHudName(true);
        Invoke("HideShout", 5);
    }

    public void HideShout()
    {
        // This list is shorter than the one in Setup: UnionResFight and MarryParty are missing. So
        // after a shout in those scenes the title stays hidden.
        bool hideIt = SteinSceneManager.GetInstance().sceneType != SceneType.MainCity
        && SteinSceneManager.GetInstance().sceneType != SceneType.FactionWarLogic
        && SteinSceneManager.GetInstance().sceneType != SceneType.AngleChest
        && SteinSceneManager.GetInstance().sceneType != SceneType.DefaultLogic;
        HideHudName(hideIt);
        if (mShoutPanel != null)
        {
            mShoutPanel.gameObject.SetActive(false);
        }
    }

    private void RefreshTransitLabel()
    {
        if (mTransitLabel == null)
        {
            return;
        }

        // Only XBPlayerCharacter owners with a positive TransitStage show the label, formatted
        // with the stage by string 1000754. All other owners hide it.
        if (owner is XBPlayerCharacter)
        {   
            if (owner.CharacterModel.TransitStage > 0)
            {
                mTransitLabel.text = string.Format(ManualLangCommon.GetString(1000754), owner.CharacterModel.TransitStage);
                mTransitLabel.gameObject.SetActive(true);
                mTransitLabel.ResetAndUpdateAnchors();
                
            }
            else
            {
                mTransitLabel.gameObject.SetActive(false);
            }
        }
        else
        {
            mTransitLabel.gameObject.SetActive(false);
        }
    }
}
