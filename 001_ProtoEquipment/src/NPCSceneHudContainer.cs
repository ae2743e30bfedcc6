/*
 * NPC HUDs register a SimpleTextItem name and an NPCQuestFlagItem under the key questFlag.
 */
using UnityEngine;

public class NPCSceneHudContainer : SceneHudContainer
{
    public NPCSceneHudContainer()
        : base()
	{
	}

    protected override void InitItems()
    {
        AddItem("name", "SimpleTextItem");
        AddItem("questFlag", "NPCQuestFlagItem");
    }
}
