namespace ProtoWardrobe
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoWardrobe
	{
		C1420_WardrobeNotify = 1420,
		C1421_WardrobeUpgradeResp = 1421,
		C1422_WardrobeChangeResp = 1422,
		C1423_WardrobeUnlockResp = 1423,
		C1424_WardrobeAttrPanelResp = 1424,
		C1425_WardrobeHelpResp = 1425
	}
}
