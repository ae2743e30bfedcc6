/*
 * Lists three organ event kinds, which protobuf-net writes as the integers 0 to 2.
 */
namespace ProtoOrgan
{
	[global::ProtoBuf.ProtoContract(Name=@"Organ_Event_Type")]
	public enum Organ_Event_Type
	{
		Organ_Type_ShowBlock = 0,
		Organ_Type_Complete = 1,
		Organ_Type_CompleteOver = 2
	}
}
