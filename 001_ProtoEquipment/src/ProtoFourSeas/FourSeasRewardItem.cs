/*
 * Pairs a name string on tag 1 with an optional TokenAndGoodsItem on tag 2;
 * C2104_FourSeasRewardInfoRespMessage lists these.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FourSeasRewardItem")]
	public class FourSeasRewardItem : global::ProtoBuf.IExtensible
	{
		public FourSeasRewardItem() {}

		/// <summary>
		/// Initialized with "" rather than string.Empty; the two are the same value, so behaviour
		/// matches the other string fields.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Null by default and whenever tag 2 is missing; DefaultValue(null) lets protobuf-net skip
		/// it on write, so check for null before reading its contents.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _reward = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
