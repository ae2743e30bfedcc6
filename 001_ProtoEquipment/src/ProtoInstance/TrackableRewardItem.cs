/*
 * Pairs one TokenAndGoodsItem reward with a from string as protobuf fields 1 and 2, keeping
 * unknown fields in the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrackableRewardItem")]
	public class TrackableRewardItem : global::ProtoBuf.IExtensible
	{
		public TrackableRewardItem() {}

		/// <summary>
		/// Starts null and stays null if field 1 is absent from the payload.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _reward = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// from defaults to empty and is not written while empty, so a receiver sees an empty
		/// string rather than null.
		/// </summary>
		private string _from = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string from
		{
			get { return _from; }
			set { _from = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
