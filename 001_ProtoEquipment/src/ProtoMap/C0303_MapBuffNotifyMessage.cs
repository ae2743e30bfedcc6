/*
 * Notification carrying one ProtoRole.MapBuffItem at tag 1. The item type comes from another
 * namespace, so its own contract defines the nested bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0303_MapBuffNotifyMessage")]
	public class C0303_MapBuffNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0303_MapBuffNotifyMessage() {}

		/// <summary>
		/// The field is explicitly initialized to null, which is also its declared default. A
		/// caller has to assign an item before sending, or no buff data is written.
		/// </summary>
		private ProtoRole.MapBuffItem _mapBuffItem = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapBuffItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoRole.MapBuffItem mapBuffItem
		{
			get { return _mapBuffItem; }
			set { _mapBuffItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
