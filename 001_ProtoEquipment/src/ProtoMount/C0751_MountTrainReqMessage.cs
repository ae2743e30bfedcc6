/*
 * Training request with one flag, oneKey, stored in a private field behind a get/set property.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0751_MountTrainReqMessage")]
	public class C0751_MountTrainReqMessage : global::ProtoBuf.IExtensible
	{
		public C0751_MountTrainReqMessage() {}

		private bool _oneKey = default(bool);
		/// <summary>
		/// Field 1 with default false: an unset or false flag writes nothing, so the body is then
		/// empty and the receiver reads false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oneKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool oneKey
		{
			get { return _oneKey; }
			set { _oneKey = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
