/*
 * Gives baby characters a HUD with one name text item, and keeps that HUD hidden while the baby's
 * parent reports being in the sky.
 */
using UnityEngine;

public class BabySceneHudContainer : SceneHudContainer
{
    public BabySceneHudContainer(): base()
	{
	}

    protected override void InitItems()
    {
        AddItem("name", "TextItem");
    }

    protected void LateUpdate()
    {
        if (mCharacter is XBBabyCharacter && (mCharacter as XBBabyCharacter).mParent != null && (mCharacter as XBBabyCharacter).mParent.ExternalMoveManager.IsInSky)
        {
            if (hudRootTransform != null && hudRootTransform.gameObject.activeSelf)
            {
                hudRootTransform.gameObject.SetActive(false);
            }
            // Returning here skips base.LateUpdate for the whole time the parent is airborne, so
            // the hidden root is left as it is.
            return;
        }
        base.LateUpdate();
    }


}
