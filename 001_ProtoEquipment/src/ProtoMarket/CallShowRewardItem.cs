/*
 * Message pairing a ProtoGoodsCommon.GoodsLiteItem under tag 1 with an int prop under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CallShowRewardItem")]
	public class CallShowRewardItem : global::ProtoBuf.IExtensible
	{
		public CallShowRewardItem() {}

		/// <summary>
		/// Null until assigned or decoded; a reply without tag 1 leaves goods null, and a null
		/// value is not written.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goods;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		/// <summary>
		/// prop is an int with no range checks here; zero is its default and is not serialized.
		/// </summary>
		private int _prop = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int prop
		{
			get { return _prop; }
			set { _prop = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
