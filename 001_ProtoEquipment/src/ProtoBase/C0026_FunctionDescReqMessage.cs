/*
 * Request message with one optional string, funcName, at tag 1; the class named
 * C0026_FunctionDescRespMessage shares its number.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0026_FunctionDescReqMessage")]
	public class C0026_FunctionDescReqMessage : global::ProtoBuf.IExtensible
	{
		public C0026_FunctionDescReqMessage() {}

		/// <summary>
		/// An empty name equals the default and is not sent, so a request with an empty funcName
		/// and no extension data serializes to zero bytes.
		/// </summary>
		private string _funcName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string funcName
		{
			get { return _funcName; }
			set { _funcName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
