/*
 * Holds a list of string pairs as field 1 and an image string, bodyImg, as field 2.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GraphicItem")]
	public class GraphicItem : global::ProtoBuf.IExtensible
	{
		public GraphicItem() {}

		/// <summary>
		/// element is read-only and never null, and each StringPairItem travels as its own
		/// length-delimited field-1 entry appended in stream order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.StringPairItem> _element = new global::System.Collections.Generic.List<global::ProtoCommon.StringPairItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"element", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.StringPairItem> element
		{
			get { return _element; }
		}

		/// <summary>
		/// Initialized to "", the same value as the string.Empty used elsewhere, so an unset
		/// bodyImg matches its DefaultValue and is omitted.
		/// </summary>
		private string _bodyImg = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bodyImg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bodyImg
		{
			get { return _bodyImg; }
			set { _bodyImg = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
