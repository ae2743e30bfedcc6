/*
 * Request to rename one instance, sending the instanceId under tag 1 and a name string under tag
 * 2, both optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1371_ImmortalChangeNameReqMessage")]
	[Serializable]
	public class C1371_ImmortalChangeNameReqMessage : IExtensible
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
		/// An empty name equals the DefaultValue and is left out of the bytes, so the receiver sees
		/// the same value it would see for an absent field.
		/// </summary>
		private string _name = string.Empty;

		[ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
