/*
 * Request contract for protobuf-net naming one item by instance id plus two integer fields, tags 1
 * to 3; the same three fields and tags recur in the luck panel and luck execute requests.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0569_EquipmentStarPanelReqMessage")]
	[Serializable]
	public class C0569_EquipmentStarPanelReqMessage : IExtensible
	{
		/// <summary>
		/// The empty-string start matches the declared default, so an unset id is not written at
		/// all.
		/// </summary>
		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		private int _positionType;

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

		[ProtoMember(3, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		/// <summary>
		/// Allocates the extension store lazily, only when createIfMissing is true, to hold fields
		/// this class does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
