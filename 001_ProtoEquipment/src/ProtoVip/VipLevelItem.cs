/*
 * Describes one VIP level for the panel response. It holds the level number, a list of purview
 * entries, an optional gift, a blessing state, a shop id and a flag for whether the gift was
 * bought. Every scalar member is optional and left out when it equals its default. The purview
 * list is read-only and filled in place.
 */
using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipLevelItem")]
	public class VipLevelItem : global::ProtoBuf.IExtensible
	{
		public VipLevelItem() {}

		private int _vipLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}
		/// <summary>
		/// Entries are appended during decoding in wire order. An empty list produces no bytes
		/// under tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<VipPurviewItem> _purviews = new global::System.Collections.Generic.List<VipPurviewItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"purviews", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<VipPurviewItem> purviews
		{
			get { return _purviews; }
		}
		/// <summary>
		/// Nested VipGiftItem under tag 3, null when not sent, so readers must check for null.
		/// </summary>
		private VipGiftItem _gift;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public VipGiftItem gift
		{
			get { return _gift; }
			set { _gift = value; }
		}
		/// <summary>
		/// Integer state with no meaning fixed in this class. The default is 0, and 0 is not
		/// encoded.
		/// </summary>
		private int _blessingState = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blessingState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int blessingState
		{
			get { return _blessingState; }
			set { _blessingState = value; }
		}
		private int _shopId = default(int);
		/// <summary>
		/// Shop id under tag 5. An id of 0 is not written, so an unset shop and an id of 0 decode
		/// the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}
		/// <summary>
		/// The flag is written only when true, so false and absent decode the same.
		/// </summary>
		private bool _buyedGift = default(bool);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"buyedGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool buyedGift
		{
			get { return _buyedGift; }
			set { _buyedGift = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
