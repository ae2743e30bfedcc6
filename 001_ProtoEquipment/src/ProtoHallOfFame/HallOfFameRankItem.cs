/*
 * One row of a Hall of Fame ranking, nested in HallOfFameTimesItem.hallOfFameRankItems: three
 * integers and a roleName string at fields 1 to 4.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HallOfFameRankItem")]
	public class HallOfFameRankItem : global::ProtoBuf.IExtensible
	{
		public HallOfFameRankItem() {}

		private int _integral;
		/// <summary>
		/// The three ints use TwosComplement varints: 300 takes two bytes, a negative value ten,
		/// and 0 is left off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int integral
		{
			get { return _integral; }
			set { _integral = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _rankId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		/// <summary>
		/// Starts as an empty string matching the DefaultValue, so a row without a name writes no
		/// field 4 and reads back empty rather than null.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare, so protobuf-net can carry them
		/// through a read and a later write; GetExtensionObject creates it on demand only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
