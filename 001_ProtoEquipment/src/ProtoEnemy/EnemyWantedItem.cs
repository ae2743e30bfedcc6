/*
 * One entry of the wanted-list page, carrying a BaseInfoItem, a remaining time, a list of goods
 * items and a wantedType as fields 1 to 4.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyWantedItem")]
	public class EnemyWantedItem : global::ProtoBuf.IExtensible
	{
		public EnemyWantedItem() {}

		/// <summary>
		/// Null until set. A null baseInfo is not written, so entries read from the wire may lack
		/// it.
		/// </summary>
		private global::ProtoEnemy.BaseInfoItem _baseInfo = default(global::ProtoEnemy.BaseInfoItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoEnemy.BaseInfoItem baseInfo
		{
			get { return _baseInfo; }
			set { _baseInfo = value; }
		}

		/// <summary>
		/// A float is always written as four bytes, wire type fixed32, under key 0x15. A value of 0
		/// is left out.
		/// </summary>
		private float _remainTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		/// <summary>
		/// Get-only list with one length-delimited field-3 entry per goods item. It is empty when
		/// none were sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _tokenGoods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"tokenGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> tokenGoods
		{
			get { return _tokenGoods; }
		}

		/// <summary>
		/// Shares its name with the wantedType fields in the consume and issue messages, but each
		/// is a separate int. Here, 0 is left out.
		/// </summary>
		private int _wantedType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wantedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wantedType
		{
			get { return _wantedType; }
			set { _wantedType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
