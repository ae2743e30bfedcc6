namespace ProtoWing
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoWing
	{
		C0441_WingTrainPanelResp = 441,
		C0442_WingTrainResp = 442,
		C0443_WingShapePanelResp = 443,
		C0444_WingShapeChangeResp = 444,
		C0445_WingShapeActivateResp = 445
	}
}
