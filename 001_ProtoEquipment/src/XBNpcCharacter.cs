/*
 * Represents an NPC whose visibility, shadow and HUD entry follow the role's distance. EnterScene
 * sets the first in-view flag and turns off external movement. Update, while the role moves or
 * quest-jumps, refreshes visibility and turns the NPC to face the role. The distance check also
 * resets animation when the role walks close.
 */
using LormeZa;
using UnityEngine;

#region Npc

/// <summary>
/// NPC
/// </summary>
public class XBNpcCharacter : XBActorCharacter
{
    public XBNpc NpcModel { get { return mCharacterModel as XBNpc; } }
    public override bool InCombat { get { return true; } }
    public override bool isRiding { get { return true; } }
    public override bool IsPassenger { get { return false; } }

    public override int Layer
    {
        get
        {
            return (int)GameLayerMask.NpcLayer;
        }
    }

    public override void EnterScene(Transform characterRoot)
    {
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        Vector3 mTempVector3 = RoleCharacter.GetInstance().ViewTrans.position - new Vector3(NpcModel.transform.X, 0, NpcModel.transform.Z);
        mTempVector3.y = 0;
        base.EnterScene(characterRoot);
        // The shadow starts on only if the NPC begins in view.
        mInView = mTempVector3.magnitude <= mSettingsData.RadiusOfCull;

        ExternalMoveManager externalMoveManager = SteinGeneralUtils.EnsureComponent<ExternalMoveManager>(mCharacterView.gameObject);
        if (externalMoveManager != null)
        {
            externalMoveManager.enabled = false;
        }
        SimpleShadowController shadow = SteinGeneralUtils.EnsureComponent<SimpleShadowController>(mCharacterView.gameObject);
        if(shadow != null)
        {
            shadow.enabled = mInView;
        }
    }
    
    public override void Update(float delta)
    {
        // QuestJump also triggers refreshes, so visibility keeps up when the role is moved without
        // walking.
        if (RoleCharacter.GetInstance().IsMoving || RoleCharacter.GetInstance().QuestJump)
        {
            bool IsRoleView = IsInRoleView();
            if (mInView != IsRoleView)
            {
                mInView = IsRoleView;
                ShowCharacterView(IsRoleView);
            }
            // Facing is redone on every such frame while in view, unless closeFaceToRole is set.
            if (IsRoleView && !NpcModel.closeFaceToRole)
            {
                FaceTo(RoleCharacter.GetInstance().ViewTrans.position);
            }
        }
    }

    private float mPreRadius = 0;
    private const float Idle_Radius = 5f;
    private bool IsInRoleView()
    {
        if (viewTrans == null)
        {
            return false;
        }
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        Vector3 tempV = RoleCharacter.GetInstance().ViewTrans.position - viewTrans.position;
        float mToRoleRadius = tempV.magnitude;
        // As a side effect, AnimReset runs when the role crosses inside 5 units between two calls,
        // for example 6.2 and then 4.8. mPreRadius starts at 0, so the first call never resets.
        if(mPreRadius > Idle_Radius && mToRoleRadius < Idle_Radius)
        {
            AnimReset();
        }
        mPreRadius = mToRoleRadius;
        return mToRoleRadius <= mSettingsData.RadiusOfCull;
    }

    public override void ShowCharacterView(bool show)
    {
        SimpleShadowController shadow = SteinGeneralUtils.EnsureComponent<SimpleShadowController>(mCharacterView.gameObject);
        if (shadow)
        {
            shadow.enabled = show && mInView;
        }
        base.ShowCharacterView(show && mInView);

        // The HUD entry is added when shown and removed only when out of view. If show is false
        // while still in view, the HUD entry is left as it is.
        if (show && mInView)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_ADD_CHARACTER, this));
        }
        else if (!mInView)
        {
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_REMOVE_CHARACTER, this));
        }
    }

    protected override void HandleMainBipReady()
    {
        base.HandleMainBipReady();
        // A positive idleActionID plays the fixed "h1" action, not the id itself.
        if (NpcModel.idleActionID > 0)
        {
            AnimPlayActionWithStr("h1", 1, 1);
        }
    }
}

#endregion
