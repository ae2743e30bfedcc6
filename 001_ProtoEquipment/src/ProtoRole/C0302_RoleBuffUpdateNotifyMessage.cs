/*
 * Carries a list of BuffItem entries as repeated protobuf field 1. An empty list writes no bytes
 * for the field, and nothing else is in the body.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0302_RoleBuffUpdateNotifyMessage")]
	public class C0302_RoleBuffUpdateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0302_RoleBuffUpdateNotifyMessage() {}

		/// <summary>
		/// Read-only and never null. On decode, protobuf-net appends each received BuffItem to this
		/// list in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BuffItem> _buffItem = new global::System.Collections.Generic.List<BuffItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"buffItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BuffItem> buffItem
		{
			get { return _buffItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
