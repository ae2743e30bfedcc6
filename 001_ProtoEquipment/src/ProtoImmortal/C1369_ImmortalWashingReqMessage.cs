/*
 * Request for a washing operation on one instance, holding only the instanceId as optional string
 * tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1369_ImmortalWashingReqMessage")]
	[Serializable]
	public class C1369_ImmortalWashingReqMessage : IExtensible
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
		/// Kept by protobuf-net for tags this class does not declare, so those tags are written
		/// back out when the message is re-serialized.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
