/*
 * One-field request whose type selector goes on the wire as varint field 1. A type of 0 is not
 * written at all, so the receiver sees it only as the default.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ProtoRealTimeSports
{
	[Serializable, ProtoContract(Name="C0681_SportsMatchingReqMessage")]
	public class C0681_SportsMatchingReqMessage : IExtensible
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
