/// <summary>
/// Plain holder of a character's combat stats: integer attack, defence, hit, crit and resistance
/// values, a float attack speed and a maximum experience value.
/// </summary>
public class XBCharacterCombatProperty
{
	public int attack;
	public int def;
	public int elementImmunity;
	public int hit;
	public int evade;
	public int crit;
	public int critDamage;
	public int elementDamage;
	public int critResistance;
	public int critDamageResistance;
	public int holyDamage;
	public float atkSpeed;
	public int maxExp;

	public XBCharacterCombatProperty()
	{
	}
}
