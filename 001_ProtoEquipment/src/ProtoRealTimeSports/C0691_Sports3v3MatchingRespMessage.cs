/*
 * Reply to a 3v3 matching request: a varint flag at field 1 and an info string at field 2. Each is
 * skipped on the wire when it holds 0 or an empty string.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0691_Sports3v3MatchingRespMessage")]
	public class C0691_Sports3v3MatchingRespMessage : IExtensible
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
		/// A null or empty info is not sent, and the receiver sees string.Empty from the field
		/// initializer.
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
