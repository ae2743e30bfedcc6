namespace ProtoTrain
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoTrain
	{
		C1755_TrainListRespMessage = 1755,
		C1756_TrainDetailRespMessage = 1756,
		C1757_TrainTrainRespMessage = 1757
	}
}
