/// <summary>
/// Pairs an NPC id string with an integer group number; it holds no logic.
/// </summary>
public class BattleFieldCrystoalInfo
{
    public string NpcId;
    public int GroupId;
}
