namespace ProtoMount
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoMount
	{
		C0750_MountTrainPanelResp = 750,
		C0751_MountTrainResp = 751,
		C0752_MountShapePanelResp = 752,
		C0753_MountShapeChangeResp = 753,
		C0754_MountShapeActivateResp = 754,
		C0756_MountNotify = 756,
		C0757_MountSeatNotify = 757,
		C0759_MountBusOutResp = 759
	}
}
