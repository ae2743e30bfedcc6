/*
 * Holds one dialog exchange as two strings and a sequence integer, which protobuf-net reads and
 * writes under tags 1 to 3.
 */
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationshipDialogItem")]
	public class RelationshipDialogItem : global::ProtoBuf.IExtensible
	{
		public RelationshipDialogItem() {}

		/// <summary>
		/// Empty string is both the initial value and the DefaultValue, so an empty line is not
		/// sent and an absent tag reads back as empty, not null.
		/// </summary>
		private string _npcSay = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcSay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcSay
		{
			get { return _npcSay; }
			set { _npcSay = value; }
		}

		private string _iSay = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iSay
		{
			get { return _iSay; }
			set { _iSay = value; }
		}

		/// <summary>
		/// Tag 3 varint; seq 0 is never written, so on the receiving side 0 cannot be told apart
		/// from a missing number.
		/// </summary>
		private int _seq = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seq
		{
			get { return _seq; }
			set { _seq = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
