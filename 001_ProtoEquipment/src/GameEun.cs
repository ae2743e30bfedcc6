/// <summary>
/// The effect stage that QuestTransTextureUI4 starts each game at.
/// </summary>
public enum GameEun
{
    ONE = 1,
}
