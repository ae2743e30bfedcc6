/*
 * Reply built from five optional ints and one nested ProtoGoodsCommon.TokenAndGoodsItem, each
 * under its own tag from 1 to 6; the tags, not the property names or their order, decide how
 * fields are matched on the wire.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0791_BattlefieldPanelRespMessage")]
	public class C0791_BattlefieldPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0791_BattlefieldPanelRespMessage() {}

		/// <summary>
		/// Every int here uses TwosComplement, so each is a varint after a one-byte key: tag 1
		/// takes key 8, tag 6 takes key 48, and a value of 0 is left out.
		/// </summary>
		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private int _dayHonor;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dayHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayHonor
		{
			get { return _dayHonor; }
			set { _dayHonor = value; }
		}

		/// <summary>
		/// The nested item declares no default value and starts at default(TokenAndGoodsItem); when
		/// tag 3 is absent it keeps that value, so code reading items has to allow for it.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _items = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem items
		{
			get { return _items; }
			set { _items = value; }
		}

		private int _shopId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private int _time;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// Nothing here ties totalHonor to dayHonor; each is decoded on its own and reads as 0 when
		/// missing.
		/// </summary>
		private int _totalHonor;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalHonor
		{
			get { return _totalHonor; }
			set { _totalHonor = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
