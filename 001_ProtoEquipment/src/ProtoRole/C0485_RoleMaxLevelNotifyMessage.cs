/*
 * Holds one optional text value as a protobuf-net contract, read and written through the public
 * property. Tags the serializer does not know are kept in the extension object, so a decode
 * followed by a re-encode does not drop them.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0485_RoleMaxLevelNotifyMessage")]
	public class C0485_RoleMaxLevelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0485_RoleMaxLevelNotifyMessage() {}

		private string _info = "";
		/// <summary>
		/// Tag 1, length-prefixed UTF-8: "abc" encodes as 0A 03 61 62 63, while the empty default
		/// is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
