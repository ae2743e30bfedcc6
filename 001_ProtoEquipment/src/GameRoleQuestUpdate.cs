/// <summary>
/// Raised by GameQuestManager when the role's quest list changes.
/// </summary>
public delegate void GameRoleQuestUpdate(GameQuestManager questManager);
