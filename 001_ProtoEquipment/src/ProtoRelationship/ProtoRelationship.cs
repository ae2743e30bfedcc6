namespace ProtoRelationship
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoRelationship
	{
		C1770_RelationshipNotify = 1770,
		C1771_RelationshipChangeNotify = 1771,
		C1773_RelationshipGiftSendResp = 1773,
		C1774_RelationshipDialogResp = 1774,
		C1775_RelationshipDialogReplyResp = 1775,
		C1776_RelationshipGiftListResp = 1776,
		C1777_RelationshipNewNotify = 1777,
		C1778_RelationshipRankResp = 1778
	}
}
