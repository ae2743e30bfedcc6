/*
 * Response contract for protobuf-net with five integers, three strings and positionType, tags 1 to
 * 9 with no gaps. Every member is optional: a field still holding its default, 0 or the empty
 * string, is not written, and on reading an absent field leaves the initial value in place. The
 * class only carries values and checks no relation between them, such as lostLevelMin not
 * exceeding lostLevelMax.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ProtoEquipment
{
	[ProtoContract(Name="C0571_EquipmentLuckPanelRespMessage")]
	[Serializable]
	public class C0571_EquipmentLuckPanelRespMessage : IExtensible
	{
		/// <summary>
		/// Integers use varint encoding; a value such as 300 takes two bytes, while anything from 1
		/// to 127 takes one.
		/// </summary>
		private int _totalLuck;

		/// <summary>
		/// successRate is an int, unlike the float newRate fields in the star messages, so no
		/// fractional part can travel in it.
		/// </summary>
		private int _successRate;

		private int _lostLevelMin;

		private int _lostLevelMax;

		private string _info = string.Empty;

		private string _nextInfo = string.Empty;

		private int _positionType;

		/// <summary>
		/// Strings go out as length-prefixed UTF-8, as protobuf-net does for DataFormat.Default
		/// strings.
		/// </summary>
		private string _detail = string.Empty;

		private int _nextPrec;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="totalLuck", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int totalLuck
		{
			get
			{
				return this._totalLuck;
			}
			set
			{
				this._totalLuck = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="successRate", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int successRate
		{
			get
			{
				return this._successRate;
			}
			set
			{
				this._successRate = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="lostLevelMin", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int lostLevelMin
		{
			get
			{
				return this._lostLevelMin;
			}
			set
			{
				this._lostLevelMin = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="lostLevelMax", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int lostLevelMax
		{
			get
			{
				return this._lostLevelMax;
			}
			set
			{
				this._lostLevelMax = value;
			}
		}

		[ProtoMember(5, IsRequired=false, Name="info", DataFormat=DataFormat.Default), DefaultValue("")]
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

		[ProtoMember(6, IsRequired=false, Name="nextInfo", DataFormat=DataFormat.Default), DefaultValue("")]
		public string nextInfo
		{
			get
			{
				return this._nextInfo;
			}
			set
			{
				this._nextInfo = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name="positionType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

		[ProtoMember(8, IsRequired=false, Name="detail", DataFormat=DataFormat.Default), DefaultValue("")]
		public string detail
		{
			get
			{
				return this._detail;
			}
			set
			{
				this._detail = value;
			}
		}

		[ProtoMember(9, IsRequired=false, Name="nextPrec", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int nextPrec
		{
			get
			{
				return this._nextPrec;
			}
			set
			{
				this._nextPrec = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
