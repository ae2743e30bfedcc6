/*
 * Notice carrying one optional string, content, at tag 1, written as key byte 10 followed by its
 * UTF-8 length and bytes.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0031_BulletScreenNotifyMessage")]
	public class C0031_BulletScreenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0031_BulletScreenNotifyMessage() {}

		/// <summary>
		/// An empty string is both the starting value and the default, so an empty content sends no
		/// bytes and arrives as empty.
		/// </summary>
		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
