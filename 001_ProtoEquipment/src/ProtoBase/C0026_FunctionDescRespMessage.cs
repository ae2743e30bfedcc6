/*
 * Reply with a description string at tag 1 and a nested ProtoCommon.StringPairItem at tag 2, both
 * optional; the nested item is written as a length-delimited sub-message.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0026_FunctionDescRespMessage")]
	public class C0026_FunctionDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C0026_FunctionDescRespMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// No default value is declared for the item, and it stays at its initial
		/// default(StringPairItem) value when tag 2 is absent, so readers must handle that case
		/// before using it.
		/// </summary>
		private global::ProtoCommon.StringPairItem _urlBtn = default(global::ProtoCommon.StringPairItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"urlBtn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.StringPairItem urlBtn
		{
			get { return _urlBtn; }
			set { _urlBtn = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
