/*
 * Protobuf-net message carrying a single text field at tag 1. Unknown tags are kept in the
 * extension object.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityTextItem")]
	public class ActivityTextItem : global::ProtoBuf.IExtensible
	{
		public ActivityTextItem() {}

		/// <summary>
		/// Because this starts empty, an absent tag 1 reads as empty text rather than null.
		/// </summary>
		private string _text = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
