/*
 * Sends the client what a gem upgrade in one hole of an item needs: the item's instance id, its
 * container and position types and the hole index, the goods already held, goods to buy, token
 * costs, the resulting target and a count of lower-level gems. The three lists are repeated fields
 * 5, 6 and 7, and each is filled by appending during reading. It is a protobuf-net contract that
 * keeps unknown fields in its extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"C0566_EquipmentGemUpgradeInfoNotifyMessage")]
	[Serializable]
	public partial class C0566_EquipmentGemUpgradeInfoNotifyMessage : IExtensible
	{
		public C0566_EquipmentGemUpgradeInfoNotifyMessage() {}
		
		private string _goodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		/// <summary>
		/// containerType, holeIndex and positionType are ints that default to 0. A hole index of 0
		/// is therefore never written, and a reader sees 0 whether it was sent or not.
		/// </summary>
		private int _holeIndex = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"holeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int holeIndex
		{
			get { return _holeIndex; }
			set { _holeIndex = value; }
		}
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		
		/// <summary>
		/// myHave and toBuy share the GoodsLiteItem type but use separate field numbers, so a
		/// reader keeps them apart by number, not by content.
		/// </summary>
		private readonly List<ProtoGoodsCommon.GoodsLiteItem> _myHave = new List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"myHave", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoGoodsCommon.GoodsLiteItem> myHave
		{
			get { return _myHave; }
		}
		
		private readonly List<ProtoGoodsCommon.GoodsLiteItem> _toBuy = new List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"toBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoGoodsCommon.GoodsLiteItem> toBuy
		{
			get { return _toBuy; }
		}
		
		/// <summary>
		/// Token costs arrive as repeated field 7; an empty list means none were written.
		/// </summary>
		private readonly List<ProtoCommon.TokenTypeValueItem> _consumeTokens = new List<ProtoCommon.TokenTypeValueItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"consumeTokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoCommon.TokenTypeValueItem> consumeTokens
		{
			get { return _consumeTokens; }
		}
		/// <summary>
		/// Starts as null, so a notice without field 8 leaves target null, and readers must check
		/// it before use.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _target = null;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ProtoGoodsCommon.GoodsLiteItem))]
		public ProtoGoodsCommon.GoodsLiteItem target
		{
			get { return _target; }
			set { _target = value; }
		}
		/// <summary>
		/// A plain varint that defaults to 0 and is left out of the stream when 0.
		/// </summary>
		private int _needLowLevelNum = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"needLowLevelNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int needLowLevelNum
		{
			get { return _needLowLevelNum; }
			set { _needLowLevelNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
