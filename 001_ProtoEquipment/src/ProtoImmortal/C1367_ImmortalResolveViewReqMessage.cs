/*
 * Carries only the instance identifier for a resolve view request, which protobuf-net writes under
 * tag 1 and leaves out while it is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1367_ImmortalResolveViewReqMessage")]
	[Serializable]
	public class C1367_ImmortalResolveViewReqMessage : IExtensible
	{
		/// <summary>
		/// A null assigned here is not written either, and after a round trip it reads back as the
		/// empty initial value.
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

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
