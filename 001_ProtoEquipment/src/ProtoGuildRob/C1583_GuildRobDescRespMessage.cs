/*
 * Response contract holding one optional string, desc, as protobuf field 1. An empty value is left
 * off the wire, and the reader then falls back to string.Empty.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1583_GuildRobDescRespMessage")]
	public class C1583_GuildRobDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C1583_GuildRobDescRespMessage() {}

		private string _desc = string.Empty;
		/// <summary>
		/// Field number 1 is the member's wire identity, so renumbering it breaks peers that use
		/// the current number.
		/// </summary>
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
