/*
 * Notification contract wrapping a single RelationshipValueItem under tag 1, the same element type
 * that C1770_RelationshipNotifyMessage sends as a list.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1777_RelationshipNewNotifyMessage")]
	public class C1777_RelationshipNewNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1777_RelationshipNewNotifyMessage() {}

		/// <summary>
		/// No instance is created by default, so this is null whenever tag 1 is absent, and readers
		/// must check it.
		/// </summary>
		private RelationshipValueItem _item;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RelationshipValueItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
