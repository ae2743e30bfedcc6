/*
 * Loot HUDs register one item, loot_name, of kind HudTextItem.
 */
using UnityEngine;

public class LootSceneHudContainer : SceneHudContainer
{
    public LootSceneHudContainer() : base()
	{
	}

    protected override void InitItems()
    {
        AddItem("loot_name", "HudTextItem");
    }
}
