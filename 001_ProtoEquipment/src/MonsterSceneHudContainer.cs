/*
 * Monster HUDs register a SimpleTextItem name and an att_change item whose kind string is empty.
 */
using UnityEngine;


public class MonsterSceneHudContainer : SceneHudContainer
{

    public MonsterSceneHudContainer() : base()
    {
    }

    protected override void InitItems()
    {
        AddItem("name", "SimpleTextItem");
        AddItem("att_change", string.Empty);
    }
}
