/*
 * Describes one entry of six ints under tags 1 to 6, each a TwosComplement varint with a default
 * of 0 that is left off the wire when it is 0. An entry with every field at 0 and no kept unknown
 * fields encodes to zero bytes and reads back with every field at 0.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DifficultItem")]
	public class DifficultItem : global::ProtoBuf.IExtensible
	{
		public DifficultItem() {}

		/// <summary>
		/// Fields are matched on read by tag number, not by name or declaration order. Renaming a
		/// property leaves the wire format intact, while renumbering a tag breaks exchange with
		/// peers that use the old number.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// maxLayer and roleMaxLayer are independent ints, and nothing here keeps roleMaxLayer at
		/// or below maxLayer.
		/// </summary>
		private int _maxLayer;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLayer
		{
			get { return _maxLayer; }
			set { _maxLayer = value; }
		}

		/// <summary>
		/// Tag 5 gives key byte 0x28, so an openLevel of 30 encodes as 0x28 0x1E.
		/// </summary>
		private int _openLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}

		private int _roleMaxLayer;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleMaxLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleMaxLayer
		{
			get { return _roleMaxLayer; }
			set { _roleMaxLayer = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
