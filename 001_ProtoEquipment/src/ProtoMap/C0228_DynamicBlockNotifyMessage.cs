/*
 * Notification carrying a repeated list of DynamicBlockItem entries under tag 1. Each element
 * holds its own ids, position, rotation, scale and effect.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0228_DynamicBlockNotifyMessage")]
	public class C0228_DynamicBlockNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0228_DynamicBlockNotifyMessage() {}

		/// <summary>
		/// The field is readonly and the property has no setter, so the list instance lives as long
		/// as the message and protobuf-net appends decoded items into it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DynamicBlockItem> _item = new global::System.Collections.Generic.List<DynamicBlockItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DynamicBlockItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
