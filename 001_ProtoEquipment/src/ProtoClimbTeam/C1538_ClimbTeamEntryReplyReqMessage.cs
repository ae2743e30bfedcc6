/*
 * Sends a single int type at tag 1. A type of zero is the default and is not written, so on the
 * wire it cannot be told apart from a message that carries no type.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1538_ClimbTeamEntryReplyReqMessage")]
	public class C1538_ClimbTeamEntryReplyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1538_ClimbTeamEntryReplyReqMessage() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
