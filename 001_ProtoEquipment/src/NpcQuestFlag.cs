/// <summary>
/// Quest flag an NPC shows over its head (XBNpc.questFlag): HudNPCQuestFlag draws 1 as the
/// grey question mark, 2 as the exclamation mark and 3 as the question mark.
/// </summary>
public enum NpcQuestFlag
{
    QUEST_POINT = 1,
    QUEST_STUFF_ACCEPT = 2,
    QUEST_STUFF_SUBMIT = 3,
}
