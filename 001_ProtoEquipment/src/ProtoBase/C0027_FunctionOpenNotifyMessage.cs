/*
 * Notice carrying one int, funcType, at tag 1, encoded as a plain varint.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0027_FunctionOpenNotifyMessage")]
	public class C0027_FunctionOpenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0027_FunctionOpenNotifyMessage() {}

		/// <summary>
		/// Zero equals the declared default and is not written, so a missing field and a funcType
		/// of 0 read back the same; a negative value takes ten bytes as a varint.
		/// </summary>
		private int _funcType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funcType
		{
			get { return _funcType; }
			set { _funcType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
