/*
 * Boss monster HUDs register a TextItem name and an att_change item whose kind string is empty.
 */
using UnityEngine;

public class MonsterBossSceneHudContainer :SceneHudContainer
{

    public MonsterBossSceneHudContainer() : base()
	{
	}

    protected override void InitItems()
    {
        AddItem("name", "TextItem");
        AddItem("att_change", string.Empty);
    }

}
