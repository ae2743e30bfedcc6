/*
 * Plain data holder grouping three integer ids with a list of role outward items.
 */
using System.Collections.Generic;

internal class SpriteOutwardItem
{
	public int hearId;

	public int spirtProtoId;

	public int bipResId;

	public List<ProtoCommon.RoleOutwardItem> outwarditemlist;
}
