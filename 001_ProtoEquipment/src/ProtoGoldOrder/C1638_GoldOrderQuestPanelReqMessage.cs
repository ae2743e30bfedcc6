/*
 * Request numbered 1638 carrying one questGroupId, a varint int under tag 1.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1638_GoldOrderQuestPanelReqMessage")]
	public class C1638_GoldOrderQuestPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1638_GoldOrderQuestPanelReqMessage() {}

		/// <summary>
		/// Same name and int type as questGroupId at tag 8 of the 1630 panel response, so that
		/// value can be copied straight across; 0 is not written.
		/// </summary>
		private int _questGroupId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questGroupId
		{
			get { return _questGroupId; }
			set { _questGroupId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
