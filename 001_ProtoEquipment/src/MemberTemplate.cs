/*
 * Fills one team-member slot with a name, level, fighting value, camp icon, leader mark, relation
 * badge and a live 3D model rendered into a texture. OnPostWidgetAssemble binds widgets by widget
 * type and then by GameObject name. SetContentImpl then reads a TeamMemberInfo and treats roleID
 * -1 as an empty slot that hides the name and model. OnAdd subscribes to player appearance changes
 * and OnRemove unsubscribes and frees the render unit; between the two, a matching notification
 * rebuilds the model from the stored item data.
 */
using ProtoCommon;
using UnityEngine;
using ProtoMap;

public class MemberTemplate : ASUIItemBase
{
    //名字
    UILabel mMemberName;
    //战力
    UILabel mFighting;
    //等级
    public UILabel mMemberLevel;
    //职业头像
    UISprite mMemberBg;
    //成员锁定
    UISprite mMemberLock;
    //队长标记
    UISprite mLeaderIcon;
    //阵营头像
    UISprite mMemberCamp;

    UITexture ModelTexture;
    UIRenderPreviewModel txChar;

    //关系图标
    UISprite mRelationSprite;
    UILabel mRelationLabel;
    public bool isLock = false;

    /// <summary>
    /// Role ID of the shown member, or -1 for an empty slot; it is matched against appearance
    /// notifications.
    /// </summary>
    public int roleID;

    public bool isLeader;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Dispatch has two levels, first on the widget type and then on the GameObject name;
        // unknown combinations are ignored.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.SUILabelWidget:
                switch (widget.widgetGo.name)
                {
                    case "MemberName":
                        mMemberName = (widget as SUILableWidget).lable;
                        break;

                    case "Fighting":
                        mFighting = (widget as SUILableWidget).lable;
                        break;

                    case "MemberLevel":
                        mMemberLevel = (widget as SUILableWidget).lable;
                        break;

                    default:
                        break;
                }
                break;

            case SteinUIWidgetType.SUISpriteWidget:
                switch (widget.widgetGo.name)
	            {
                    //职业头像
                    case "memberBg":
                    mMemberBg  = (widget as SUISpriteWidget).sprite;
                    break;

                    //成员锁定
                    case "memberLock":
                    mMemberLock  = (widget as SUISpriteWidget).sprite;
                    break;
                    //队长标记
                    case "LeaderIcon":
                    mLeaderIcon = (widget as SUISpriteWidget).sprite;
                    break;

                    case "Camp":
                     mMemberCamp = (widget as SUISpriteWidget).sprite;
                    break;
                    case "Relation":
                    mRelationSprite = (widget as SUISpriteWidget).sprite;
                    // The relation badge carries its text in a child label, taken from the same
                    // widget.
                    mRelationLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                    break;
                    default:
                    break;
                    
	            }
                break;

            case SteinUIWidgetType.SUITextureWidget:
                switch (widget.widgetGo.name)
                {
                    case "ModelTexture":
                        ModelTexture = widget.widgetGo.GetComponent<UITexture>();
                        break;
                    default:
                        break;
                }
                break;

            default:
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // This must stay paired with the removal in OnRemove, because otherwise the manager's
        // event keeps calling this item after it is removed.
        XBCharacterManager.GetInstance().OnPlayerViewChange += OnPlayerViewChange;
    }

    public override void OnRemove()
    {
        base.OnRemove();

        XBCharacterManager.GetInstance().OnPlayerViewChange -= OnPlayerViewChange;

        // Releases the render unit created by Load3DCharacter; the texture reference is cleared
        // and txChar is nulled so that a later load starts fresh.
        if (txChar != null)
        {
            ModelTexture.mainTexture = null;
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
    private void Load3DCharacter(TeamlistManager.TeamMemberInfo memberInfo)
    {
        // True when the body parts include no R_Weapon or L_Weapon entry; it selects the final
        // depth set at the end of this method.
        bool noWeapon = memberInfo.bodyPartDic.Find(o => o.partType.Equals("R_Weapon") || o.partType.Equals("L_Weapon")) == null;
        SpriteProtoData model = SpriteProtoData.Create(memberInfo.bipResName.ToString(), memberInfo.bodyPartDic, false);

        // An existing unit is always released first, so each call builds a new
        // UIRenderPreviewModel from the fresh model data.
        if (txChar != null)
        {
            ModelTexture.mainTexture = null;
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(model);
            txChar.Enable();
            ModelTexture.mainTexture = txChar.texture;
            txChar.model.transform.position -= new Vector3(0, 0, 44);
            {
                txChar.model.AnimIdle();

                // The unit is looked up by txChar.Name to reach its render camera, which is
                // switched to perspective with a 37 degree field of view.
                RenderTextureUnit rtu = RenderTextureMngr.Instance().Get(txChar.Name);
                rtu.camera.orthographic = false;
                rtu.camera.fieldOfView = 37f;
            }
        }
        else
        {
            txChar.ChangeView(model.bipResName, model.bodypartDic);
        }

        // Depth is then set absolutely and x and y are kept: -488 without a weapon, -494 with one.
        txChar.model.transform.position = new Vector3(txChar.model.transform.position.x, txChar.model.transform.position.y, noWeapon ? -488 : -(494));


    }
    public override void SetContentImpl(object content)
    {
        // Null content only logs and returns, so the slot keeps whatever it showed before.
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }
        else
        {
            // Stored so OnPlayerViewChange can rebuild the model later without receiving new
            // content.
            _itemData = content;

            TeamlistManager.TeamMemberInfo ti = content as TeamlistManager.TeamMemberInfo;
            roleID = ti.roleID;
            // -1 marks an empty slot: the name and model are hidden and any render unit is
            // released, while level, fighting, camp and leader widgets are not touched here.
            if (ti.roleID == -1)
            {
                NGUITools.SetActive(mMemberName.gameObject, false);
                NGUITools.SetActive(ModelTexture.gameObject, false);
                if (txChar != null)
                {
                    ModelTexture.mainTexture = null;
                    UIRenderTextureMngr.Instance().RemoveUnit(txChar);
                    txChar = null;
                }
            }

            if (ti.roleID != -1)
            {
                NGUITools.SetActive(mMemberName.gameObject, true);
                NGUITools.SetActive(mMemberLock.gameObject, false);
                NGUITools.SetActive(ModelTexture.gameObject, true);
                // NGUI color markup is prefixed to the name, green [00ff00] for the local player
                // and grey [666666] for an offline member; the local-player check comes first, so
                // the player's own name is never grey.
                if (RoleCharacter.GetInstance().PlayerModel.RoleId.Equals(roleID.ToString()))
                {
                    mMemberName.text = "[00ff00]" + ti.memberName;
                }
                else if (ti.isOffLine)
                {
                    mMemberName.text = "[666666]" + ti.memberName;
                }
                else
                {
                    mMemberName.text = ti.memberName;
                }
                // The level goes through localized format string 24401 rather than being shown as
                // a bare number.
                mMemberLevel.text = string.Format(ManualLangCommon.GetString(24401), ti.memberLevel);

                if (ti.isLeader)
                {
                    NGUITools.SetActive(mLeaderIcon.gameObject, true);
                }
                else if (!ti.isLeader)
                {
                    NGUITools.SetActive(mLeaderIcon.gameObject, false);
                }
                //显示队伍战力
                mFighting.text = ti.fighting.ToString();
                //阵营显示
                mMemberCamp.spriteName = CommonTools.GetCampIcon(ti.campId);
                // Rebuilds the 3D model on every content set, releasing the previous render unit.
                Load3DCharacter(ti);
            }
            //显示关系图标
            SetRelationIcon(ti);
        }
    }
    private void OnPlayerViewChange(C0224_UpdateSpriteOutwardNotifyMessage notify)
    {
        // Only the slot showing the notified role reacts, and the model is rebuilt from the stored
        // TeamMemberInfo, not from the notification's data.
        if (roleID == notify.roleId)
        {
            TeamlistManager.TeamMemberInfo ti = _itemData as TeamlistManager.TeamMemberInfo;
            Load3DCharacter(ti);
        }
    }
    private void SetRelationIcon(TeamlistManager.TeamMemberInfo ti)
    {
        // None hides the badge, each known relation sets a sprite name and a localized label and
        // shows the badge, and any other value leaves it unchanged; this is also called for empty
        // slots.
        switch (ti.relation)
        {
            case TeamlistManager.Relation.None:
                mRelationSprite.gameObject.SetActive(false);
                break;
            case TeamlistManager.Relation.Couple:
                mRelationSprite.spriteName = "banlv";
                mRelationLabel.text = ManualLangCommon.GetString(94107);
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.Friend:
                mRelationSprite.spriteName = "huoban";
                mRelationLabel.text = ManualLangCommon.GetString(19010);
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.JiYou:
                mRelationSprite.spriteName = "jiyou";
                mRelationLabel.text = ManualLangCommon.GetString(26014);
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.GuiMi:
                mRelationSprite.spriteName = "guimi";
                mRelationLabel.text = ManualLangCommon.GetString(26013);
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.SiDang:
                mRelationSprite.spriteName = "sidang";
                mRelationLabel.text = ManualLangCommon.GetString(26015);
                mRelationSprite.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }
}
