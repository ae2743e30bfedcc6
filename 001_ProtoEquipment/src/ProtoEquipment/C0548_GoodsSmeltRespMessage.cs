/*
 * Holds the server's reply to a smelt request as a protobuf-net contract: a success flag, a text
 * message and a reward item, each optional and keyed by its field number. Unknown fields read from
 * the wire are kept in the extension object, so they survive a re-serialize.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContract(Name=@"C0548_GoodsSmeltRespMessage")]
	[Serializable]
	public partial class C0548_GoodsSmeltRespMessage : IExtensible
	{
		public C0548_GoodsSmeltRespMessage() {}
		
		/// <summary>
		/// The DefaultValue matches false, so protobuf-net omits this field when it is false, and a
		/// reader that finds it absent keeps false.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _reward = default(ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(ProtoGoodsCommon.TokenAndGoodsItem))]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
