namespace ProtoPlot
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoPlot
	{
		C0960_PlotRoleNotify = 960,
		C0961_PlotRoleModifyNotify = 961,
		C0962_PlotRoleReceiveResp = 962
	}
}
