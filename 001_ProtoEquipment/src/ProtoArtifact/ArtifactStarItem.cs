/*
 * Defines a contract of a nested TokenAndGoodsItem at tag 1 and two varint ints, nextRate at tag 2
 * and rate at tag 3. Each field is optional and omitted at its default.
 */
namespace ProtoArtifact
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactStarItem")]
	public class ArtifactStarItem : global::ProtoBuf.IExtensible
	{
		public ArtifactStarItem() {}

		/// <summary>
		/// A class reference that starts null. It is written as a sub-message only when set.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _goodItems = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem goodItems
		{
			get { return _goodItems; }
			set { _goodItems = value; }
		}

		/// <summary>
		/// Nothing links nextRate to rate; for example, rate 50 with nextRate 30 is carried exactly
		/// as set.
		/// </summary>
		private int _nextRate;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextRate
		{
			get { return _nextRate; }
			set { _nextRate = value; }
		}

		private int _rate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rate
		{
			get { return _rate; }
			set { _rate = value; }
		}

		/// <summary>
		/// Holds unknown fields for round-tripping, created only on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
