/*
 * Returns a repeated list of ActivityChestV2RankItem and an integer selfRank in a protobuf-net
 * message.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4015_ActivityChestV2RankRespMessage")]
	public class C4015_ActivityChestV2RankRespMessage : global::ProtoBuf.IExtensible
	{
		public C4015_ActivityChestV2RankRespMessage() {}

		/// <summary>
		/// The element type is named without a namespace, so it is looked up from ProtoActivity
		/// outward. Entries are written as tag-1 records (key byte 0x0A) in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ActivityChestV2RankItem> _item = new global::System.Collections.Generic.List<ActivityChestV2RankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ActivityChestV2RankItem> item
		{
			get { return _item; }
		}

		/// <summary>
		/// A selfRank of 0 matches the default and is not written, so it reads back as 0, the same
		/// as an absent field.
		/// </summary>
		private int _selfRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfRank
		{
			get { return _selfRank; }
			set { _selfRank = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
