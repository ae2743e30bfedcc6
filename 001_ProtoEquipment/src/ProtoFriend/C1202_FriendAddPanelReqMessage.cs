/*
 * Defines a protobuf-net message carrying one optional string, name, at tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1202_FriendAddPanelReqMessage")]
	public class C1202_FriendAddPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1202_FriendAddPanelReqMessage() {}

		private string _name = string.Empty;
		/// <summary>
		/// Omitted from the output while empty, so an instance sent without setting name gives the
		/// receiver "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unrecognised tags so they survive a read and rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
