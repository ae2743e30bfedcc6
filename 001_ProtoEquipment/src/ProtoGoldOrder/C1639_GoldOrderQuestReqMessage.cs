/*
 * Request numbered 1639 carrying questGroupId as a varint under tag 1 and condId as a
 * length-prefixed string under tag 2.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1639_GoldOrderQuestReqMessage")]
	public class C1639_GoldOrderQuestReqMessage : global::ProtoBuf.IExtensible
	{
		public C1639_GoldOrderQuestReqMessage() {}

		/// <summary>
		/// For example, questGroupId 4 gives the two bytes 0x08 0x04.
		/// </summary>
		private int _questGroupId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questGroupId
		{
			get { return _questGroupId; }
			set { _questGroupId = value; }
		}

		/// <summary>
		/// Starts as string.Empty; an empty condId is not written, so key 0x12 appears only when
		/// some text is set.
		/// </summary>
		private string _condId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
