/*
 * Maps each command name to an int whose value equals the number in the name's prefix, so C1561 is
 * 1561. The values are not contiguous, so code cannot iterate them as a range.
 */
namespace ProtoRole
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoRole
	{
		/// <summary>
		/// Casting an int with no member here still compiles and yields an unnamed value, so
		/// callers must check it.
		/// </summary>
		C0302_RoleBuffUpdateNotify = 302,
		C0303_MapBuffNotify = 303,
		C0304_RoleBuffRemoveResp = 304,
		C0305_RoleBuffResetResp = 305,
		C0311_PKTypeSetResp = 311,
		C0313_RoleBuffListResp = 313,
		C0330_RoleNewbieGuideNotify = 330,
		C0484_RoleBattleStateNotify = 484,
		C0485_RoleMaxLevelNotify = 485,
		C0608_RolePlayerDeathNotifyResp = 608,
		C0609_RoleChangePointNotify = 609,
		C1561_RoleChangeNameRespMessage = 1561,
		C1562_RoleChangeNewNameNotifyMessage = 1562,
		C1563_RoleCreateNameRespMessage = 1563,
		C1564_RolePopupResp = 1564,
		C1566_GuideActiveResp = 1566,
		C1567_AlterCareerResp = 1567,
		C1660_RoleHeadListResp = 1660,
		C1661_RoleHeadChangeResp = 1661,
		C1662_RoleHeadActiveResp = 1662,
		C2001_RoleRebornResp = 2001,
		C2003_RoleRebornNotify = 2003
	}
}
