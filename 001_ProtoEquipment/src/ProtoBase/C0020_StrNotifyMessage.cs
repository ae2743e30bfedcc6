/*
 * A protobuf-net message with a bool beAuto, a string content, and three ints funType, time and
 * type, at tags 1 to 5. Every field carries a DefaultValue, so fields that still hold their
 * initial values are left off the wire.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0020_StrNotifyMessage")]
	public class C0020_StrNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0020_StrNotifyMessage() {}

		private bool _beAuto;
		/// <summary>
		/// A true beAuto becomes 0x08 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"beAuto", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool beAuto
		{
			get { return _beAuto; }
			set { _beAuto = value; }
		}

		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private int _funType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"funType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funType
		{
			get { return _funType; }
			set { _funType = value; }
		}

		private int _time;
		/// <summary>
		/// time is a signed 32-bit int, and this code states no unit for it. A value of 60 encodes
		/// as 0x20 0x3C.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private int _type;
		/// <summary>
		/// type at tag 5 has the key 0x28 and shares the varint rules of the other ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
