namespace ProtoTable
{
	/// <summary>
	/// The effect table's types. eType holds the role state bits that an effect sets in the
	/// actor's state mask (XBActor.HaveState); EXCUTE_QUEST_MAP, set while the role is carried to a
	/// quest's map, takes the bit after the last XB_ACTOR_STATE_* bit (1 &lt;&lt; 18).
	/// </summary>
	public class EffectTable
	{
		public enum eType
		{
			EXCUTE_QUEST_MAP = 1 << 19,
		}
	}
}
