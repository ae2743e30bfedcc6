/*
 * Notification that lists SportsTargetItem sub-messages together with a countdown, an instance
 * name and a total time. protobuf-net writes members in field-number order, so targetItem (field
 * 1) comes first whatever the order of the backing fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0682_SportsTargetDataNotifyMessage")]
	public class C0682_SportsTargetDataNotifyMessage : IExtensible
	{
		private int _countDown;

		private int _totalTime;

		private IExtension extensionObject;

		private readonly List<SportsTargetItem> _targetItem = new List<SportsTargetItem>();

		private string _instanceName = string.Empty;

		/// <summary>
		/// Each target is a length-prefixed SportsTargetItem. Merging a message into an existing
		/// instance appends to this list rather than replacing it.
		/// </summary>
		[ProtoMember(1, Name="targetItem", DataFormat=DataFormat.Default)]
		public List<SportsTargetItem> targetItem
		{
			get
			{
				return this._targetItem;
			}
		}

		/// <summary>
		/// A zero countDown is omitted, so a finished countdown and a missing one look the same.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="countDown", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int countDown
		{
			get
			{
				return this._countDown;
			}
			set
			{
				this._countDown = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="instanceName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string instanceName
		{
			get
			{
				return this._instanceName;
			}
			set
			{
				this._instanceName = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="totalTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int totalTime
		{
			get
			{
				return this._totalTime;
			}
			set
			{
				this._totalTime = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
