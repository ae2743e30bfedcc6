/*
 * Player actor: adds mount, head icon, career, marriage, union and PK-mode data on top of XBActor.
 * The marriage, union and PK setters each store their value before raising their own event.
 * SetCareer picks a per-class config whose head icon becomes RoleIcon.
 */
using ProtoCommon;
using ProtoChild;
public class XBPlayer : XBActor
{
    public XBPlayer(string id)
        : base(XBActorType.Player,id)
    {

    }

    public ShapeItem playerMountShape;
    public int HeadIcon;
    public int HeadIconBg;

    //角色职业
    protected int career;
    //角色职业名
    protected string careerName;
    private int pkType;

    public ChildShapeItem BabyInfo;

    /// <summary>
    /// Both branches assign the argument, so this is a plain store; passing null clears the mount.
    /// </summary>
    public void SetMount(ShapeItem MountShape)
    {
        if (MountShape == null)
        {
            playerMountShape = null;
        }
        else
        {
            playerMountShape = MountShape;
        }
    }

    //马匹换bip资源
    public void ChangeHorseBip(string bipRes)
    {
        viewData.ChangeHorseBip(bipRes);
    }

    public void ChangeHorsePart(string bodypart, string res)
    {
        viewData.ChangeHorseBodyPart(bodypart, res);
    }
    #region 角色职业
    public int Career { get { return career; } }

    public string CareerName { get { return careerName; } }

    #endregion

    public string MarriageInfo
    {
        get { return characterData.marriageName; }
    }

    public event SteinStringDele SetMarriageChangeInvoke;
    /// <summary>
    /// Stores the value before notifying, so handlers that read MarriageInfo already see the new
    /// name.
    /// </summary>
    public void SetMarriageInfo(string pMaarigeInfo)
    {
        characterData.marriageName = pMaarigeInfo;
        if (SetMarriageChangeInvoke != null)
        {
            SetMarriageChangeInvoke(characterData.marriageName);
        }
    }

    /// <summary>
    /// 帮会名称
    /// </summary>
    public string UnionName
    {
        get { return characterData.unionName; }
    }

    public event SteinStringDele SetUnionChangeInvoke;
    public void SetUnionInfo(string unionName)
    {
        characterData.unionName = unionName;
        if (SetUnionChangeInvoke != null)
        {
            SetUnionChangeInvoke(characterData.unionName);
        }
    }

    public event SteinBoolDele HideHudNameInvoke;
    /// <summary>
    /// Holds no state; it only forwards the request to subscribers, if there are any.
    /// </summary>
    public void HideHudName(bool isHide)
    {
        if (HideHudNameInvoke != null)
        {
            HideHudNameInvoke(isHide);
        }
    }

    /// <summary>
    /// career is stored first, even for an unlisted class. careerName and RoleIcon change only for
    /// the six listed classes. An unlisted value leaves classConfig null, so ApplyConfig logs an
    /// error and returns without changing RoleIcon.
    /// </summary>
    public void SetCareer(int career, string careerName)
    {
        this.career = career;
        APlayerClassConfig classConfig = null;

        switch ((XB_ACTOR_CLASS)career)
        {
            case XB_ACTOR_CLASS.Fighter:
                classConfig = new FighterConfig();
                this.careerName = careerName;
                break;

            case XB_ACTOR_CLASS.Wizard:
                classConfig = new WizardConfig();
                this.careerName = careerName;
                break;

            case XB_ACTOR_CLASS.Archer:
                classConfig = new ArcherConfig();
                this.careerName = careerName;
                break;

            case XB_ACTOR_CLASS.Assassin:
                classConfig = new AssassinConfig();
                this.careerName = careerName;
                break;
            case XB_ACTOR_CLASS.Violin:
                classConfig = new ViolinnConfig();
                this.careerName = careerName;
                break;
            case XB_ACTOR_CLASS.Icer:
                classConfig = new IcerConfig();
                this.careerName = careerName;
                break;


        }

        ApplyConfig(classConfig);
    }

    /// <summary>
    /// Only the config's HeadIcon is used here.
    /// </summary>
    private void ApplyConfig(APlayerClassConfig config)
    {
        if (config == null)
        {
            UnityEngine.Debug.LogError("Null APlayerClassConfig");
            return;
        }
        SetRoleIcon(config.HeadIcon);
    }

    /// <summary>The class's default head icon, set by SetCareer.</summary>
    public string RoleIcon { get; private set; }

    private void SetRoleIcon(string icon)
    {
        RoleIcon = icon;
    }

    //当前pk模式
    public event SteinIntDele PkTypeChangeEvt;
    /// <summary>
    /// The setter raises PkTypeChangeEvt on every assignment, including one that repeats the
    /// current mode.
    /// </summary>
    public int PkType
    {
        get 
        {
           return pkType; 
        }
        set
        {
            pkType = value;
            if (PkTypeChangeEvt != null)
            {
                PkTypeChangeEvt(pkType);
            }
        }
    }
}
