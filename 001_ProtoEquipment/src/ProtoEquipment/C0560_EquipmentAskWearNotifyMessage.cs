/*
 * Tells the client to suggest wearing one item, sending its instance id string and a goods
 * description. Both fields are optional protobuf-net members numbered 1 and 2, and each falls back
 * to its initial value when absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContract(Name=@"C0560_EquipmentAskWearNotifyMessage")]
	[Serializable]
	public partial class C0560_EquipmentAskWearNotifyMessage : IExtensible
	{
		public C0560_EquipmentAskWearNotifyMessage() {}
		
		/// <summary>
		/// Starts as an empty string rather than null, so a message read without field 1 gives
		/// callers "".
		/// </summary>
		private string _instanceGoodsId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"instanceGoodsId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string instanceGoodsId
		{
			get { return _instanceGoodsId; }
			set { _instanceGoodsId = value; }
		}
		private ProtoGoodsCommon.GoodsBaseItem _goods = default(ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ProtoGoodsCommon.GoodsBaseItem))]
		public ProtoGoodsCommon.GoodsBaseItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
