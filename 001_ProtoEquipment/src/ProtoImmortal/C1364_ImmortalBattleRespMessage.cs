/*
 * Response message for the battle request, serialized by protobuf-net with four optional fields:
 * an integer result, an info string, and the instanceId and state values that the request also
 * holds. Here those two use tags 3 and 4 rather than the request's 1 and 2, so the two classes
 * cannot decode each other's bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1364_ImmortalBattleRespMessage")]
	[Serializable]
	public class C1364_ImmortalBattleRespMessage : IExtensible
	{
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative result takes ten bytes on
		/// the wire, while zero equals the default and is not written at all.
		/// </summary>
		private int _result;

		[ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		private string _info = string.Empty;

		[ProtoMember(2, IsRequired=false, Name="info", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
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

		private string _instanceId = string.Empty;

		[ProtoMember(3, IsRequired=false, Name="instanceId", DataFormat=DataFormat.Default)]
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

		[ProtoMember(4, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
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
