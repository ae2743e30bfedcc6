/*
 * Change notification contract holding one ProtoCommon.IntPairItem under tag 1. Despite the plural
 * name items, it is a single nested message, not a list.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1771_RelationshipChangeNotifyMessage")]
	public class C1771_RelationshipChangeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1771_RelationshipChangeNotifyMessage() {}

		/// <summary>
		/// Null by default and left out when null, so a notification may arrive without it and
		/// readers must check before use.
		/// </summary>
		private ProtoCommon.IntPairItem _items;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.IntPairItem items
		{
			get { return _items; }
			set { _items = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
