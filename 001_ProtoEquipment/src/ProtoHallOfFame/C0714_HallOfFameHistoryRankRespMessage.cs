/*
 * Response body that nests Hall of Fame snapshots: currentData holds one HallOfFameTimesItem,
 * historyData a list of them, and each of those carries its own HallOfFameRankItem list. career
 * and roleRank are plain integers beside them, and protobuf-net fills all four members by field
 * number when reading.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0714_HallOfFameHistoryRankRespMessage")]
	public class C0714_HallOfFameHistoryRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0714_HallOfFameHistoryRankRespMessage() {}

		private int _career;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// Starts null and stays null when the reply has no field 2, so readers must check it
		/// before reading its rank items.
		/// </summary>
		private global::ProtoHallOfFame.HallOfFameTimesItem _currentData = default(global::ProtoHallOfFame.HallOfFameTimesItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoHallOfFame.HallOfFameTimesItem currentData
		{
			get { return _currentData; }
			set { _currentData = value; }
		}

		/// <summary>
		/// Get-only, so protobuf-net adds decoded items to this same list, one per field-3 entry in
		/// wire order; no entries leaves it empty, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem> _historyData = new global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"historyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameTimesItem> historyData
		{
			get { return _historyData; }
		}

		private int _roleRank;
		/// <summary>
		/// TwosComplement writes a negative roleRank as a ten-byte varint, while 0 is not written
		/// at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleRank
		{
			get { return _roleRank; }
			set { _roleRank = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
