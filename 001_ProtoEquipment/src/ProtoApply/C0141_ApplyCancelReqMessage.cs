/*
 * Cancel request shaped like the C0140 request: param on tag 1 and type on tag 2, both varint ints
 * dropped from the output when zero.
 */
namespace ProtoApply
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0141_ApplyCancelReqMessage")]
	public class C0141_ApplyCancelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0141_ApplyCancelReqMessage() {}

		private int _param;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param
		{
			get { return _param; }
			set { _param = value; }
		}

		/// <summary>
		/// Both fields default to 0, so an instance sent without setting anything encodes as an
		/// empty body. Any non-zero type must be assigned explicitly.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
