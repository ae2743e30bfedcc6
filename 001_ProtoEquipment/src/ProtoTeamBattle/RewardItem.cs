/*
 * Pairs a rank range, minRank and maxRank, with one goods item from ProtoGoodsCommon. Nothing here
 * checks that minRank is at most maxRank; both start at 0, and a 0 is not written.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardItem")]
	public class RewardItem : global::ProtoBuf.IExtensible
	{
		public RewardItem() {}

		private int _minRank = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}
		private int _maxRank = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}
		/// <summary>
		/// Nested message from another namespace; it stays null unless set, and a null item is
		/// omitted from the encoded output.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
