/*
 * Response contract for protobuf-net with a success flag, an info string, the item's instance id
 * and container type, and new level, rate, battle score, effect id and positionType values. Tags
 * run 1 to 4, then 6, 7, 8, 10 and 13; a reader pairs fields by these numbers, so changing one
 * breaks decoding on the other side. Any optional member equal to its default is left out, so a
 * reply with success false and zero values carries almost nothing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0570_EquipmentStarExecuteRespMessage")]
	[Serializable]
	public class C0570_EquipmentStarExecuteRespMessage : IExtensible
	{
		/// <summary>
		/// false is the default, so a reply with success false carries no tag 1 and still reads
		/// back as false.
		/// </summary>
		private bool _success;

		private string _info = string.Empty;

		private string _goodsInstanceId = string.Empty;

		private int _containerType;

		private int _newLevel;

		private float _newRate;

		private int _newBattleScore;

		private int _newEffectId;

		private int _positionType;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="success", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool success
		{
			get
			{
				return this._success;
			}
			set
			{
				this._success = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
		public string info
		{
			get
			{
				return this._info;
			}
			set
			{
				this._info = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="goodsInstanceId", DataFormat=DataFormat.Default), DefaultValue("")]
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

		[ProtoMember(4, IsRequired=false, Name="containerType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(6, IsRequired=false, Name="newLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newLevel
		{
			get
			{
				return this._newLevel;
			}
			set
			{
				this._newLevel = value;
			}
		}

		/// <summary>
		/// A float with FixedSize takes four bytes on the wire and is passed through unchanged by
		/// this class.
		/// </summary>
		[ProtoMember(7, IsRequired=false, Name="newRate", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float newRate
		{
			get
			{
				return this._newRate;
			}
			set
			{
				this._newRate = value;
			}
		}

		[ProtoMember(8, IsRequired=false, Name="newBattleScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newBattleScore
		{
			get
			{
				return this._newBattleScore;
			}
			set
			{
				this._newBattleScore = value;
			}
		}

		[ProtoMember(10, IsRequired=false, Name="newEffectId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int newEffectId
		{
			get
			{
				return this._newEffectId;
			}
			set
			{
				this._newEffectId = value;
			}
		}

		/// <summary>
		/// positionType sits at tag 13 here but at tag 4 in the matching request, so copying values
		/// between the two classes has to go by property, not by tag.
		/// </summary>
		[ProtoMember(13, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
