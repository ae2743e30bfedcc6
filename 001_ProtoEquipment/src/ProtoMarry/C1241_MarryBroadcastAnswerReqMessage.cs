/*
 * Carries one role id as an optional string field. Unlike the integer role ids in the other
 * messages, this one travels as length-prefixed UTF-8 text.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1241_MarryBroadcastAnswerReqMessage")]
	public class C1241_MarryBroadcastAnswerReqMessage : global::ProtoBuf.IExtensible
	{
		public C1241_MarryBroadcastAnswerReqMessage() {}

		/// <summary>
		/// string.Empty equals the declared DefaultValue(""). An unset id therefore costs no bytes
		/// and decodes back to empty rather than null.
		/// </summary>
		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
