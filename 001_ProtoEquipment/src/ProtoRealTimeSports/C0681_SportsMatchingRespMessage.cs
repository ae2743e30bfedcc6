/*
 * Answers a matching request with a varint flag at field 1 and an info string at field 2. Each is
 * dropped from the output when it equals its default of 0 or empty.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0681_SportsMatchingRespMessage")]
	public class C0681_SportsMatchingRespMessage : IExtensible
	{
		private int _flag;

		private string _info = string.Empty;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="flag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				this._flag = value;
			}
		}

		/// <summary>
		/// An empty or null info is left off the wire and reads back as string.Empty on the other
		/// side, because the backing field starts empty.
		/// </summary>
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
