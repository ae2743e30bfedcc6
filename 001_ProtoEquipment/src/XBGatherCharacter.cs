/*
 * Represents a gatherable resource in the scene. It plays its birth action, idle action and birth
 * effect, and starts with shadow and external movement off. Its visibility follows the role's
 * distance like other static actors. Gathers of sprite type 5 also send a server request when the
 * role steps close enough to touch them.
 */
using LormeZa;
using ProtoLife;
using Albenor.Commons.Network;
using UnityEngine;

#region Cather

/// <summary>
/// 要采集的资源物
/// </summary>
public class XBGatherCharacter : XBActorCharacter
{
    public XBGather GatherModel { get { return mCharacterModel as XBGather; } }

    public override bool InCombat { get { return true; } }
    public override bool isRiding { get { return true; } }
    public override bool IsPassenger { get { return false; } }

    protected override void HandleMainBipReady()
    {
        base.HandleMainBipReady();
        // The birth action is played by its id, but the idle action is played by the fixed "h1"
        // name whenever IdleActionId is positive.
        if (GatherModel.BornActionId > 0)
        {
            CharacterView.AnimPlayAction(GatherModel.BornActionId);
        }
        if (GatherModel.IdleActionId > 0)
        {
            AnimPlayActionWithStr("h1", 1, 1);
        }
    }

    public override void EnterScene(Transform characterRoot)
    {
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        // This is the ground-plane distance to the stored model position, taken before
        // base.EnterScene, and used for the first in-view flag.
        Vector3 mTempVector3 = RoleCharacter.GetInstance().ViewTrans.position - new Vector3(GatherModel.transform.X, 0, GatherModel.transform.Z);
        mTempVector3.y = 0;
        base.EnterScene(characterRoot);
        mInView = mTempVector3.magnitude <= mSettingsData.RadiusOfCull;

        PlayBornActionAndFx();
        SimpleShadowController shadow = SteinGeneralUtils.EnsureComponent<SimpleShadowController>(mCharacterView.gameObject);
        if (shadow != null)
        {
            shadow.enabled = false;
        }
        ExternalMoveManager externalMoveManager = SteinGeneralUtils.EnsureComponent<ExternalMoveManager>(mCharacterView.gameObject);
        if (externalMoveManager != null)
        {
            externalMoveManager.enabled = false;
        }
    }

    public void PlayBornActionAndFx()
    {
        // A zero BornEffectId plays no effect.
        if (ActorModel.BornEffectId != 0)
        {
            FXManager.GetInstance().StartFX(FXType.Common, ActorModel.BornEffectId.ToString(), this, null, (int)GameLayerMask.RoleLayer, Vector3.zero, null, null);
        }
    }
    /// <summary>
    /// 刷新当前单位可见性
    /// </summary>
    public override void Update(float delta)
    {
        // All checks run only while the role is moving, so a standing role keeps the last
        // visibility and touch state.
        if (RoleCharacter.GetInstance().IsMoving)
        {
            bool mNewInRoleView = IsInRoleView();
            if (mInView != mNewInRoleView)
            {
                mInView = mNewInRoleView;
                ShowCharacterView(mNewInRoleView);
            }
            if((ActorModel as XBGather).spriteType == 5)
            {
                // Only the change from outside to inside the touch radius sends request 973 with
                // this actor's RoleId. Leaving only clears mCollide, so walking back in sends the
                // request again.
                bool misInCollide = IsInCollide();
                if(misInCollide != mCollide)
                {
                    mCollide = misInCollide;
                    if(mCollide)
                        {
                        ProtoLife.C0973_LifeMineReqMessage messageBody = new ProtoLife.C0973_LifeMineReqMessage();
                        messageBody.roleId = ActorModel.RoleId;
                        Notification mMessage = GameServerHelper.GetInstance().GetMessage(973);
                        mMessage.SetData(messageBody);
                        GameServerHelper.GetInstance().SendMessage(mMessage);
                    }
                }
            }
          
        }
    }
    private bool IsInRoleView()
    {
        if (viewTrans == null)
        {
            return false;
        }
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        return (RoleCharacter.GetInstance().ViewTrans.position - viewTrans.position).magnitude <= mSettingsData.RadiusOfCull;
        
    }
    private bool mCollide;
    private bool IsInCollide()
    {
        if (viewTrans == null)
        {
            return false;
        }
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        // The touch radius is 0.5 plus the actor's Radius; for example, Radius 1.5 triggers within
        // 2.0 units. This is a 3D distance to the view transform.
        return (RoleCharacter.GetInstance().ViewTrans.position - viewTrans.position).magnitude <= (0.5+ActorModel.Radius);

    }

    
}
#endregion
