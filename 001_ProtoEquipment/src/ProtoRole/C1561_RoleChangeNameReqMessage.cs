/*
 * Request contract carrying one optional string at tag 1. The serializer writes it as
 * length-prefixed UTF-8 and skips it when it equals the empty default.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1561_RoleChangeNameReqMessage")]
	public class C1561_RoleChangeNameReqMessage : global::ProtoBuf.IExtensible
	{
		public C1561_RoleChangeNameReqMessage() {}

		private string _roleNewName = "";
		/// <summary>
		/// roleNewName = "abc" encodes as 0A 03 61 62 63; the length prefix counts UTF-8 bytes, not
		/// characters.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleNewName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleNewName
		{
			get { return _roleNewName; }
			set { _roleNewName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
