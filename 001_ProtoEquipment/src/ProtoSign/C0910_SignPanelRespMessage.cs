/*
 * Response carrying startDate and endDate strings, a sumSignNum total, a SignRewardItem, a list of
 * SignItem entries, a GoodsBaseNumItem and platFromDesc text, as protobuf fields 1 to 7. The
 * scalar and nested fields are settable wrappers. The signItem list is created with the object,
 * and only its contents change. The ProtoSign enum gives C0910_SignPanelResp the value 910.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0910_SignPanelRespMessage")]
	public class C0910_SignPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0910_SignPanelRespMessage() {}

		/// <summary>
		/// The dates are plain strings with no parsing or checks here, so whatever format the
		/// sender uses passes through unchanged.
		/// </summary>
		private string _startDate = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string startDate
		{
			get { return _startDate; }
			set { _startDate = value; }
		}
		private string _endDate = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string endDate
		{
			get { return _endDate; }
			set { _endDate = value; }
		}
		private int _sumSignNum = default(int);
		/// <summary>
		/// sumSignNum is a signed varint. A total of 0 is the default and is left out, so a
		/// receiver reads 0 both when it is sent and when it is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sumSignNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumSignNum
		{
			get { return _sumSignNum; }
			set { _sumSignNum = value; }
		}
		private SignRewardItem _signRewardItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"signRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SignRewardItem signRewardItem
		{
			get { return _signRewardItem; }
			set { _signRewardItem = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net fills it by adding each decoded
		/// SignItem in wire order. Merging into an instance that already holds items appends to
		/// them. An empty list writes nothing for field 5.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SignItem> _signItem = new global::System.Collections.Generic.List<SignItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"signItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SignItem> signItem
		{
			get { return _signItem; }
		}
		/// <summary>
		/// repairGoodsItem comes from the ProtoGoodsCommon namespace and stays null when field 6 is
		/// not sent.
		/// </summary>
		private ProtoGoodsCommon.GoodsBaseNumItem _repairGoodsItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"repairGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsBaseNumItem repairGoodsItem
		{
			get { return _repairGoodsItem; }
			set { _repairGoodsItem = value; }
		}
		/// <summary>
		/// platFromDesc is field 7. Like the other strings here, it keeps its initializer value
		/// when the field is absent from the message.
		/// </summary>
		private string _platFromDesc = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"platFromDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platFromDesc
		{
			get { return _platFromDesc; }
			set { _platFromDesc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
