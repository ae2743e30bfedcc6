/*
 * Response carrying an updated sumSignNum, a SignRewardItem, a repair GoodsBaseNumItem, an int
 * result and an info string, as protobuf fields 1 to 5. It reuses the sumSignNum, signRewardItem
 * and repairGoodsItem members of C0910_SignPanelRespMessage, but at field numbers 1, 2 and 3
 * instead of 3, 4 and 6. The ProtoSign enum gives C0911_SignResp the value 911.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0911_SignRespMessage")]
	public class C0911_SignRespMessage : global::ProtoBuf.IExtensible
	{
		public C0911_SignRespMessage() {}

		private int _sumSignNum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sumSignNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumSignNum
		{
			get { return _sumSignNum; }
			set { _sumSignNum = value; }
		}
		private SignRewardItem _signRewardItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SignRewardItem signRewardItem
		{
			get { return _signRewardItem; }
			set { _signRewardItem = value; }
		}
		private ProtoGoodsCommon.GoodsBaseNumItem _repairGoodsItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"repairGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseNumItem repairGoodsItem
		{
			get { return _repairGoodsItem; }
			set { _repairGoodsItem = value; }
		}
		private int _result = default(int);
		/// <summary>
		/// result is an int with no range check here. Its default of 0 is left off the wire, so a
		/// receiver reads 0 both when it is sent and when it is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		/// <summary>
		/// info keeps its initializer value when field 5 is absent, so a decoded message never
		/// yields null for it on that path.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
