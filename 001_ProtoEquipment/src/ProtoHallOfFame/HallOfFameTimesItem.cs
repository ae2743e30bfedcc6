/*
 * A dated Hall of Fame snapshot: a dateTime string, serverId and times integers, and an ordered
 * HallOfFameRankItem list. The C0714 and C0715 replies both carry it, so changing its field
 * numbers affects both.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HallOfFameTimesItem")]
	public class HallOfFameTimesItem : global::ProtoBuf.IExtensible
	{
		public HallOfFameTimesItem() {}

		/// <summary>
		/// Kept as plain text; nothing here parses it, and an empty value is not written.
		/// </summary>
		private string _dateTime = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dateTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string dateTime
		{
			get { return _dateTime; }
			set { _dateTime = value; }
		}

		/// <summary>
		/// Rows keep the order they arrive in on the wire; protobuf-net appends them here through
		/// the getter since the list has no setter.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameRankItem> _hallOfFameRankItems = new global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"hallOfFameRankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoHallOfFame.HallOfFameRankItem> hallOfFameRankItems
		{
			get { return _hallOfFameRankItems; }
		}

		private int _serverId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		/// <summary>
		/// serverId and times are both 0 by default and omitted at 0, so a missing field reads back
		/// the same as a sent 0.
		/// </summary>
		private int _times;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
