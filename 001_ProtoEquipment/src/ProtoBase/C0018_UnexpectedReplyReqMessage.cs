/*
 * A protobuf-net message with an int id at tag 1 and five optional strings, data and data1 to
 * data4, at tags 2 to 6. The strings are plain text. Nothing here gives them structure or checks
 * them, so sender and receiver must agree on what each one holds.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0018_UnexpectedReplyReqMessage")]
	public class C0018_UnexpectedReplyReqMessage : global::ProtoBuf.IExtensible
	{
		public C0018_UnexpectedReplyReqMessage() {}

		private int _id;
		/// <summary>
		/// id has the key 0x08. Ids above 127 take more than one varint byte; for example, 128
		/// encodes as 0x80 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _data = string.Empty;
		/// <summary>
		/// data at tag 2 uses the key 0x12, and data1 to data3 follow at 0x1A, 0x22 and 0x2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data
		{
			get { return _data; }
			set { _data = value; }
		}

		private string _data1 = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data1
		{
			get { return _data1; }
			set { _data1 = value; }
		}

		private string _data2 = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data2
		{
			get { return _data2; }
			set { _data2 = value; }
		}

		private string _data3 = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data3
		{
			get { return _data3; }
			set { _data3 = value; }
		}

		private string _data4 = string.Empty;
		/// <summary>
		/// data4 at tag 6 (key 0x32) is the highest tag used. Like the other strings, it is skipped
		/// when empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"data4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string data4
		{
			get { return _data4; }
			set { _data4 = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
