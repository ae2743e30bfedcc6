/*
 * Request to perform a rebirth on one instance, sending its instanceId under tag 1 and an integer
 * type under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1366_ImmortalRebirthReqMessage")]
	[Serializable]
	public class C1366_ImmortalRebirthReqMessage : IExtensible
	{
		private string _instanceId = string.Empty;

		[ProtoMember(1, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string instanceId
		{
			get
			{
				return this._instanceId;
			}
			set
			{
				this._instanceId = value;
			}
		}

		/// <summary>
		/// Zero is the default, so a type of 0 is omitted from the encoded bytes and a reader
		/// cannot tell it from a missing field.
		/// </summary>
		private int _type;

		[ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
