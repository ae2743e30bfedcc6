/*
 * Single-field 3v3 matching request that sends type as varint field 1. When type is 0 nothing is
 * written, and the receiver falls back to 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0691_Sports3v3MatchingReqMessage")]
	public class C0691_Sports3v3MatchingReqMessage : IExtensible
	{
		private int _type;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
