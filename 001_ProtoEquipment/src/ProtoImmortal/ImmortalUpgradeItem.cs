/*
 * Describes one protobuf-net message made of four int level and progress counters, two repeated
 * lists of ProtoCommon.AttriTypeValueItem and an optional GoodsLiteItem. The counters and the
 * goods reference are omitted on write when they hold their defaults. Each list is written as one
 * tag-5 or tag-6 entry per element, in list order.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalUpgradeItem")]
	public class ImmortalUpgradeItem : global::ProtoBuf.IExtensible
	{
		public ImmortalUpgradeItem() {}

		private int _upgradeLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeLevel
		{
			get { return _upgradeLevel; }
			set { _upgradeLevel = value; }
		}

		private int _upgradeMaxLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradeMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeMaxLevel
		{
			get { return _upgradeMaxLevel; }
			set { _upgradeMaxLevel = value; }
		}

		private int _progress = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}

		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net adds decoded elements into
		/// this same instance. Reading into an object that already holds entries appends to them
		/// rather than replacing them, and callers change the contents through Add or Clear.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}

		/// <summary>
		/// Kept separate from attrItem under its own tag 6. An empty list writes nothing, so a
		/// receiver sees an empty list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _nextAttrItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> nextAttrItem
		{
			get { return _nextAttrItem; }
		}

		/// <summary>
		/// Explicitly null with a matching DefaultValue(null), so an unset goods produces no tag-7
		/// bytes and an absent tag 7 leaves the property null.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _goods = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
