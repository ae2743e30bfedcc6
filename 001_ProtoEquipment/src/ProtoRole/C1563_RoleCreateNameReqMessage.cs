/*
 * Request contract holding one optional string at tag 1, written as length-prefixed UTF-8 and left
 * out when it equals the empty default.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1563_RoleCreateNameReqMessage")]
	public class C1563_RoleCreateNameReqMessage : global::ProtoBuf.IExtensible
	{
		public C1563_RoleCreateNameReqMessage() {}

		private string _roleName = "";
		/// <summary>
		/// roleName = "abc" encodes as 0A 03 61 62 63; an empty name makes the whole message zero
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
