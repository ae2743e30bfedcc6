/*
 * Carries a single optional int, selectedId, at field 1 as a protobuf-net request contract.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1820_GuildBattlePanelReqMessage")]
	public class C1820_GuildBattlePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1820_GuildBattlePanelReqMessage() {}

		/// <summary>
		/// Leaving selectedId at 0 produces an empty message body, because zero equals the
		/// DefaultValue and is skipped.
		/// </summary>
		private int _selectedId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selectedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectedId
		{
			get { return _selectedId; }
			set { _selectedId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
