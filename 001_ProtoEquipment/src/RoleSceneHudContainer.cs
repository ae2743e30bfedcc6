/*
 * The role's HUD registers the same pair as player HUDs: a TextItem name and an att_change item
 * whose kind string is empty.
 */
using UnityEngine;

public class RoleSceneHudContainer : SceneHudContainer
{
    public RoleSceneHudContainer()
        : base()
    {
    }

    protected override void InitItems()
    {
        AddItem("name", "TextItem");
        AddItem("att_change", string.Empty);
    }
}
