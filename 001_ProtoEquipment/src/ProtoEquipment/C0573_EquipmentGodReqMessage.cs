/*
 * Request contract for protobuf-net carrying only an item instance id under tag 1; when the id is
 * empty, the serialized message is empty apart from any extension data.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0573_EquipmentGodReqMessage")]
	[Serializable]
	public class C0573_EquipmentGodReqMessage : IExtensible
	{
		private string _goodsInstanceId = string.Empty;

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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
