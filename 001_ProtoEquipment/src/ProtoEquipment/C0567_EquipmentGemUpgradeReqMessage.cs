/*
 * Request contract serialized with protobuf-net, carrying a string instance id, three integer
 * fields and a flag under wire tags 1 to 5. The peer matches fields by tag number rather than by
 * name, so the numbers in the ProtoMember attributes are what must stay fixed.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0567_EquipmentGemUpgradeReqMessage")]
	[Serializable]
	public class C0567_EquipmentGemUpgradeReqMessage : IExtensible
	{
		/// <summary>
		/// Starts as an empty string to agree with DefaultValue(""), so an untouched instance omits
		/// tag 1 and reads back as empty.
		/// </summary>
		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		private int _holeIndex;

		private int _positionType;

		private bool _confirmed;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
		public string goodsInstanceId
		{
			get
			{
				return this._goodsInstanceId;
			}
			set
			{
				this._goodsInstanceId = value;
			}
		}

		/// <summary>
		/// TwosComplement writes a plain varint: small non-negative values take one byte, while a
		/// negative one takes ten.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="containerType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int containerType
		{
			get
			{
				return this._containerType;
			}
			set
			{
				this._containerType = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="holeIndex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int holeIndex
		{
			get
			{
				return this._holeIndex;
			}
			set
			{
				this._holeIndex = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int positionType
		{
			get
			{
				return this._positionType;
			}
			set
			{
				this._positionType = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="confirmed", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool confirmed
		{
			get
			{
				return this._confirmed;
			}
			set
			{
				this._confirmed = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
