/*
 * Holds one protobuf-net message of six optional fields: four ints, one string and a nested
 * ProtoGoodsCommon.TokenAndGoodsItem. Scalars equal to their declared default, 0 or an empty
 * string, are skipped when writing, so a reader cannot tell an explicit 0 from an absent value.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PracticeCondItem")]
	public class PracticeCondItem : global::ProtoBuf.IExtensible
	{
		public PracticeCondItem() {}

		private int _condId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}
		private int _rewardState = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}
		private int _num = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Field 5 is a nested message with no initializer, so it stays null when the sender omits
		/// it. Code reading tokenGoodsItem must check for null before using it.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _tokenGoodsItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem tokenGoodsItem
		{
			get { return _tokenGoodsItem; }
			set { _tokenGoodsItem = value; }
		}
		private int _forwardId = default(int);
		/// <summary>
		/// Field 6 uses the same varint form as the other ints, so 300 becomes tag 0x30 followed by
		/// 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"forwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardId
		{
			get { return _forwardId; }
			set { _forwardId = value; }
		}

		/// <summary>
		/// Keeps fields with undeclared numbers from an incoming message so they are written back
		/// out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
