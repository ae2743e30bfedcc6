/*
 * Fellow characters get a HUD that holds one name text item.
 */
using UnityEngine;

public class FellowSceneHudContainer : SceneHudContainer
{
    public FellowSceneHudContainer() : base()
    {
    }

    protected override void InitItems()
    {
        AddItem("name", "TextItem");
    }
}
