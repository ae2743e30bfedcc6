/*
 * Represents a chest actor whose visibility follows the player role's distance. EnterScene sets
 * the first in-view flag from the ground-plane distance between the role and the model's stored
 * X/Z position, then turns off the shadow and external-movement components on the view object.
 * Update rechecks visibility only while the role is moving, and calls ShowCharacterView only when
 * the flag changes.
 */
using LormeZa;
using UnityEngine;

#region Chert

/// <summary>
/// 宝箱
/// </summary>
public class XBChestCharacter : XBActorCharacter
{
    public XBGather GatherModel { get { return mCharacterModel as XBGather; } }
    public int collectTime;
    public override bool InCombat { get { return true; } }
    public override bool isRiding { get { return true; } }
    public override bool IsPassenger { get { return false; } }

    public override void EnterScene(Transform characterRoot)
    {
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        // This is measured before base.EnterScene, from the model's coordinates rather than the
        // view transform. The height difference is zeroed, so only ground distance is compared
        // with RadiusOfCull.
        Vector3 mTempVector3 = RoleCharacter.GetInstance().ViewTrans.position - new Vector3(GatherModel.transform.X, 0, GatherModel.transform.Z);
        mTempVector3.y = 0;
        base.EnterScene(characterRoot);
        mInView = mTempVector3.magnitude <= mSettingsData.RadiusOfCull;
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

    private bool IsInRoleView()
    {
        // Before a view transform exists, the chest counts as out of view.
        if (viewTrans == null)
        {
            return false;
        }
        SettingsData mSettingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        return (RoleCharacter.GetInstance().ViewTrans.position - viewTrans.position).magnitude <= mSettingsData.RadiusOfCull;
    }

    /// <summary>
    /// 刷新当前单位可见性
    /// </summary>
    public override void Update(float delta)
    {
        if (RoleCharacter.GetInstance().IsMoving)
        {
            bool mNewInRoleView = IsInRoleView();
            if (mInView != mNewInRoleView)
            {
                mInView = mNewInRoleView;
                ShowCharacterView(mNewInRoleView);
            }
        }
    }
}
#endregion
