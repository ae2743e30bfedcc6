/*
 * Request with one string field, initiatorRoleId, under tag 1. An empty string matches the
 * DefaultValue and is not sent, so a reader cannot tell it apart from a missing field.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2623_TeamForceChangeLeaderReqMessage")]
	public class C2623_TeamForceChangeLeaderReqMessage : global::ProtoBuf.IExtensible
	{
		public C2623_TeamForceChangeLeaderReqMessage() {}

		/// <summary>
		/// A string here, while C2616 uses an int roleId. Code copying between them must convert
		/// the value.
		/// </summary>
		private string _initiatorRoleId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"initiatorRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string initiatorRoleId
		{
			get { return _initiatorRoleId; }
			set { _initiatorRoleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
