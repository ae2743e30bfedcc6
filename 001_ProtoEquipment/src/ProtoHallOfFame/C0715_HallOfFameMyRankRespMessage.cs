/*
 * Response body holding a list of HallOfFameTimesItem snapshots under field 1, the same item type
 * the C0714 reply uses for currentData and historyData.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0715_HallOfFameMyRankRespMessage")]
	public class C0715_HallOfFameMyRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0715_HallOfFameMyRankRespMessage() {}

		/// <summary>
		/// Each item is written as its own length-prefixed field-1 entry, and reading appends to
		/// this readonly list, so merging into a used instance keeps the old items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem> _hallOfFameTimesItems = new global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"hallOfFameTimesItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem> hallOfFameTimesItems
		{
			get { return _hallOfFameTimesItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
