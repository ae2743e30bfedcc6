/// <summary>
/// Values of a SYSTEM_QUESTSINGLE condition that GameQuestManager names; the others are written as
/// numbers there (1 to 22).
/// </summary>
public enum QuestCondValueType
{
    GODWEAPON_OPEN = 21,
}
