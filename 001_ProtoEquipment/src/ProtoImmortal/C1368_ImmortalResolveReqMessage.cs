/*
 * Request to resolve one instance, sending the instanceId under tag 1 and an integer type under
 * tag 2, the same layout as the rebirth request.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoCommon;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1368_ImmortalResolveReqMessage")]
	[Serializable]
	public class C1368_ImmortalResolveReqMessage : IExtensible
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
		/// A negative type is written as a ten-byte varint, because the format is TwosComplement
		/// rather than ZigZag.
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
