/*
 * Detail reply with three integer values, awardState, worthGold and selectedDay, plus a repeated
 * list of reward entries of the common TokenAndGoodsItem type. Unlike most detail replies here, it
 * has no base item member.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2826_MarketChargeFirstDetailRespMessage")]
	public class C2826_MarketChargeFirstDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2826_MarketChargeFirstDetailRespMessage() {}

		/// <summary>
		/// Its values carry no meaning in this code; 0 is the default and is not serialized.
		/// </summary>
		private int _awardState = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int awardState
		{
			get { return _awardState; }
			set { _awardState = value; }
		}
		private int _worthGold = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"worthGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int worthGold
		{
			get { return _worthGold; }
			set { _worthGold = value; }
		}
		/// <summary>
		/// Plain int with no range checks; a selectedDay of 0 reads the same as an unset field.
		/// </summary>
		private int _selectedDay = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selectedDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectedDay
		{
			get { return _selectedDay; }
			set { _selectedDay = value; }
		}
		/// <summary>
		/// The element type comes from the ProtoGoodsCommon namespace. The list is readonly, never
		/// null and filled by appending while deserializing, so an empty reward list sends nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> _rewards = new global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> rewards
		{
			get { return _rewards; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
