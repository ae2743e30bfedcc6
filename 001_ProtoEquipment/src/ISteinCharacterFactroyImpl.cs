/// <summary>
/// Creates the game's characters for SteinCharacterFactory by sprite type.
/// </summary>
public interface ISteinCharacterFactroyImpl
{
    ASteinCharacterBase GenerateCharacter(int characterType);

    void DestroyCharacter(ASteinCharacterBase character);
}
