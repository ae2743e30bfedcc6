/*
 * Holds one goods entry with its counts for protobuf-net: a nested GoodsBaseItem message in field
 * 1, a bool in field 2 and three ints in fields 3 to 5. protobuf-net reads and writes each
 * property through its backing field by field number. Unknown field numbers are kept in
 * extensionObject, so they survive a decode and re-encode.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsBaseNumItem")]
	public class GoodsBaseNumItem : global::ProtoBuf.IExtensible
	{
		public GoodsBaseNumItem() {}

		/// <summary>
		/// Starts null. A null item is not written, and a message without field 1 leaves it null,
		/// so readers must check it before use.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _item = default(global::ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private bool _newGet;
		/// <summary>
		/// The declared default is false, so false is not written, and a message without field 2
		/// reads back as false. The two cases cannot be told apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool newGet
		{
			get { return _newGet; }
			set { _newGet = value; }
		}

		private int _num;
		/// <summary>
		/// TwosComplement writes a plain varint, so 300 takes two bytes. A negative value such as
		/// -1 is sign-extended to 64 bits and takes ten bytes. A value of 0 matches the default and
		/// is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private int _tokenNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenNum
		{
			get { return _tokenNum; }
			set { _tokenNum = value; }
		}

		private int _tokenType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		/// <summary>
		/// Holds unrecognised fields and is created only when protobuf-net asks for it with
		/// createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
