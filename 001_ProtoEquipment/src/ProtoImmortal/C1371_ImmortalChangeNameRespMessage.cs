/*
 * Response to the rename request, with result and info under tags 1 and 2, then the instanceId and
 * name under tags 3 and 4. Those are the request's two fields, two tags higher than in the
 * request.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoImmortal
{
	[ProtoContract(Name="C1371_ImmortalChangeNameRespMessage")]
	[Serializable]
	public class C1371_ImmortalChangeNameRespMessage : IExtensible
	{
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

		/// <summary>
		/// Strings use DataFormat.Default, which protobuf-net writes as length-prefixed UTF-8;
		/// empty is the default and is not sent.
		/// </summary>
		private string _name = string.Empty;

		[ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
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

		/// <summary>
		/// Allocates storage for unknown tags only when createIfMissing is true; otherwise it
		/// returns the current field, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
