/*
 * Carries only the instance identifier for a rebirth view request, which protobuf-net writes under
 * tag 1 and skips while it is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1365_ImmortalRebirthViewReqMessage")]
	[Serializable]
	public class C1365_ImmortalRebirthViewReqMessage : IExtensible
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
		/// Holds fields read from the wire whose tags this class does not declare, so they survive
		/// a read-and-write cycle.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
