/*
 * Describes an inheritance between a worn item and a bag item, named by their instance id strings,
 * along with polish attribute entries and the bag item's battle score. It is a protobuf-net
 * contract whose four fields are keyed by the numbers 1 to 4.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContract(Name=@"C0549_EquipmentInheritNotifyMessage")]
	[Serializable]
	public partial class C0549_EquipmentInheritNotifyMessage : IExtensible
	{
		public C0549_EquipmentInheritNotifyMessage() {}
		
		private string _bodyGoodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bodyGoodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string bodyGoodsInstanceId
		{
			get { return _bodyGoodsInstanceId; }
			set { _bodyGoodsInstanceId = value; }
		}
		private string _bagGoodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"bagGoodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string bagGoodsInstanceId
		{
			get { return _bagGoodsInstanceId; }
			set { _bagGoodsInstanceId = value; }
		}
		
		/// <summary>
		/// The list is created once and has no setter. Reading adds one entry per field 3
		/// occurrence, so merging into an existing instance appends to whatever the list already
		/// holds unless it is cleared first.
		/// </summary>
		private readonly List<ProtoCommon.AttributeWithStarItem> _polishItems = new List<ProtoCommon.AttributeWithStarItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"polishItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoCommon.AttributeWithStarItem> polishItems
		{
			get { return _polishItems; }
		}
			
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative score costs ten bytes,
		/// and a score of zero is not written at all.
		/// </summary>
		private int _bagGoodsBattleScore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bagGoodsBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int bagGoodsBattleScore
		{
			get { return _bagGoodsBattleScore; }
			set { _bagGoodsBattleScore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
