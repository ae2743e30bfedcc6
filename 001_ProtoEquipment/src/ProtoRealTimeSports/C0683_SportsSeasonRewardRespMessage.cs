/*
 * Season reward response with a varint season number, a seasonTime string and a repeated list of
 * SportsSeasonRewardItem sub-messages, as fields 1 to 3.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0683_SportsSeasonRewardRespMessage")]
	public class C0683_SportsSeasonRewardRespMessage : IExtensible
	{
		private int _season;

		/// <summary>
		/// Initialized to empty so that an omitted seasonTime reads as string.Empty, never null.
		/// </summary>
		private string _seasonTime = string.Empty;

		private IExtension extensionObject;

		private readonly List<SportsSeasonRewardItem> _seasonRewardItem = new List<SportsSeasonRewardItem>();

		[ProtoMember(1, IsRequired=false, Name="season", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int season
		{
			get
			{
				return this._season;
			}
			set
			{
				this._season = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="seasonTime", DataFormat=DataFormat.Default), DefaultValue("")]
		public string seasonTime
		{
			get
			{
				return this._seasonTime;
			}
			set
			{
				this._seasonTime = value;
			}
		}

		/// <summary>
		/// Repeated field 3. An empty list writes no bytes, so "no field" and "zero rewards" decode
		/// identically into an empty list.
		/// </summary>
		[ProtoMember(3, Name="seasonRewardItem", DataFormat=DataFormat.Default)]
		public List<SportsSeasonRewardItem> seasonRewardItem
		{
			get
			{
				return this._seasonRewardItem;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
