namespace ProtoBuff
{
	/// <summary>
	/// Effect types of a buff's font item (FontItem.type), as the buff notice handler reads them.
	/// The same value picks the colour of the floating text (XBSkillManager.COLOR_TYPE_*), so each
	/// takes the colour type of its meaning: hit 1, injury 2, heal 3, MP 4; real HP takes 6.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BUFF_EFFECT_TYPE")]
	public enum BUFF_EFFECT_TYPE
	{
		BUFF_EFFECT_ATT_HIT = 1,
		BUFF_EFFECT_ATT_INJ = 2,
		BUFF_EFFECT_ATT_HEAL = 3,
		BUFF_EFFECT_ATT_MP = 4,
		BUFF_EFFECT_ATT_REAL_HP = 6,
	}
}
