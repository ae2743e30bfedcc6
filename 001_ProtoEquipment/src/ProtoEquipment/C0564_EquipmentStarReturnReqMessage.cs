/*
 * Defines the request and response for returning an item's stars. The request names the item by
 * instance id string and carries a confirm flag. The response repeats those two under the same
 * numbers 1 and 2 and adds a success flag, a failure text, a list of goods entries, and the item's
 * new level, rate, battle score, effect id and a detail text. Both are protobuf-net contracts
 * whose optional fields are skipped on write when they equal their defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContract(Name=@"C0564_EquipmentStarReturnReqMessage")]
	[Serializable]
	public partial class C0564_EquipmentStarReturnReqMessage : IExtensible
	{
		public C0564_EquipmentStarReturnReqMessage() {}
		
		private string _goodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		/// <summary>
		/// A request sent with confirm set to false carries no field 2 at all, and the reader sees
		/// false.
		/// </summary>
		private bool _confirm = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"C0564_EquipmentStarReturnRespMessage")]
	[Serializable]
	public partial class C0564_EquipmentStarReturnRespMessage : IExtensible
	{
		public C0564_EquipmentStarReturnRespMessage() {}
		
		private string _goodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		/// <summary>
		/// This has the same number and type as the request's confirm, so the two messages agree on
		/// field 2 on the wire.
		/// </summary>
		private bool _confirm = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// Starts as an empty string, so a successful reply with no failure text gives "" rather
		/// than null.
		/// </summary>
		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}
		
		/// <summary>
		/// Repeated field 5 with no setter. Entries arrive in the order they were written, and an
		/// empty list is not written.
		/// </summary>
		private readonly List<ProtoGoodsCommon.GoodsLiteItem> _goodsLiteItems = new List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"goodsLiteItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoGoodsCommon.GoodsLiteItem> goodsLiteItems
		{
			get { return _goodsLiteItems; }
		}
			
		private int _newLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int newLevel
		{
			get { return _newLevel; }
			set { _newLevel = value; }
		}
		/// <summary>
		/// The float is always encoded as four fixed bytes. A rate of 0 is omitted, so an absent
		/// field reads back as 0.
		/// </summary>
		private float _newRate = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"newRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(default(float))]
		public float newRate
		{
			get { return _newRate; }
			set { _newRate = value; }
		}
		/// <summary>
		/// newLevel, newBattleScore and newEffectId all use TwosComplement varints, so each value
		/// takes one byte for 0 to 127 and more as it grows; for example, 300 takes two bytes.
		/// </summary>
		private int _newBattleScore = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"newBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int newBattleScore
		{
			get { return _newBattleScore; }
			set { _newBattleScore = value; }
		}
		private int _newEffectId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"newEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int newEffectId
		{
			get { return _newEffectId; }
			set { _newEffectId = value; }
		}
		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// Keeps fields this contract does not know, so a reply round-tripped through this class
		/// loses none of them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
