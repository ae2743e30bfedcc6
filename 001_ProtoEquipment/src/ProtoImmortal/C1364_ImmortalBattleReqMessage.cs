/*
 * Request message serialized by protobuf-net, carrying an instance identifier and an integer state
 * as optional fields under tags 1 and 2, each left out of the encoded bytes while it holds its
 * default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1364_ImmortalBattleReqMessage")]
	[Serializable]
	public class C1364_ImmortalBattleReqMessage : IExtensible
	{
		/// <summary>
		/// Starts as the empty string, which matches DefaultValue, so an empty id is not written
		/// and reads back as empty.
		/// </summary>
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

		private int _state;

		[ProtoMember(2, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
