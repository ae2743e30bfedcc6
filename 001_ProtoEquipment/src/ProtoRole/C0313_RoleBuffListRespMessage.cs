/*
 * Answers a buff list request with a repeated list of RoleBuffListItem entries in protobuf field
 * 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0313_RoleBuffListRespMessage")]
	public class C0313_RoleBuffListRespMessage : global::ProtoBuf.IExtensible
	{
		public C0313_RoleBuffListRespMessage() {}

		/// <summary>
		/// Read-only and never null. It is empty when the reply has no entries, and decoded items
		/// are appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleBuffListItem> _buffList = new global::System.Collections.Generic.List<RoleBuffListItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"buffList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleBuffListItem> buffList
		{
			get { return _buffList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
