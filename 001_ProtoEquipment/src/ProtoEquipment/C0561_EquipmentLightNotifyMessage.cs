/*
 * Defines the light notification sent for equipment: a message with an effect id and a repeated
 * list of light entries, where each entry gives a type, level, name and a flag for playing an
 * effect. EquipmentLightItem is nested in the message as field 3, so both contracts must stay
 * compatible with the peer that reads them. Each object keeps unknown fields in its own extension
 * store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoEquipment
{
	[global::ProtoBuf.ProtoContractAttribute(Name=@"EquipmentLightItem")]
	[Serializable]
	public partial class EquipmentLightItem : IExtensible
	{
		public EquipmentLightItem() {}
		
		private int _lightType = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"lightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int lightType
		{
			get { return _lightType; }
			set { _lightType = value; }
		}
		private int _lightLevel = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"lightLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int lightLevel
		{
			get { return _lightLevel; }
			set { _lightLevel = value; }
		}
		private string _lightName = string.Empty;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"lightName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string lightName
		{
			get { return _lightName; }
			set { _lightName = value; }
		}
		private bool _playEffect = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"playEffect", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool playEffect
		{
			get { return _playEffect; }
			set { _playEffect = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
			
	
	[global::ProtoBuf.ProtoContract(Name=@"C0561_EquipmentLightNotifyMessage")]
	[Serializable]
	public partial class C0561_EquipmentLightNotifyMessage : IExtensible
	{
		public C0561_EquipmentLightNotifyMessage() {}
		
		/// <summary>
		/// Field numbers here start at 2 and nothing uses 1. Protobuf matches fields by number, not
		/// by name, so existing numbers must not change and a new field should take an unused
		/// number.
		/// </summary>
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		
		/// <summary>
		/// A read-only list that protobuf-net fills by adding one EquipmentLightItem per field 3
		/// entry. An empty list writes nothing, so a reader cannot tell an absent field from an
		/// empty list.
		/// </summary>
		private readonly List<ProtoEquipment.EquipmentLightItem> _lights = new List<ProtoEquipment.EquipmentLightItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"lights", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoEquipment.EquipmentLightItem> lights
		{
			get { return _lights; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
