/*
 * Requests a list by integer type, optionally filtered by a role name string. Both fields are
 * optional, and an empty name or a type of 0 is omitted from the encoded bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2945_MasterApprenticeListReqMessage")]
	public class C2945_MasterApprenticeListReqMessage : global::ProtoBuf.IExtensible
	{
		public C2945_MasterApprenticeListReqMessage() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Empty by default and sent only when non-empty. A receiver therefore reads an absent name
		/// as an empty string, not null.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
