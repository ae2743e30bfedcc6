/// <summary>
/// Kind of creature a SteinCreatureData describes (set in the data).
/// </summary>
public enum CreatureType
{
}
