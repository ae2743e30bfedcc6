/*
 * Reply holding one optional description string at tag 1, encoded as a length-delimited UTF-8
 * field after key byte 10.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0792_BattlefieldDescRespMessage")]
	public class C0792_BattlefieldDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C0792_BattlefieldDescRespMessage() {}

		/// <summary>
		/// An empty desc is not written, and a reply without tag 1 leaves desc as the empty string
		/// rather than null.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
