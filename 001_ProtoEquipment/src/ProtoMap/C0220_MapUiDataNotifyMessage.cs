/*
 * Message pairing a repeated list of MapUiDataItem entries with an int type code, read and written
 * by protobuf-net. The type value is not interpreted here, so what each code means is settled by
 * the code that sends and reads it.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0220_MapUiDataNotifyMessage")]
	public class C0220_MapUiDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0220_MapUiDataNotifyMessage() {}

		/// <summary>
		/// The list is created once and has no setter, so deserialization appends to it instead of
		/// replacing it, and the property is never null after construction.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MapUiDataItem> _mapUiDateItem = new global::System.Collections.Generic.List<MapUiDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mapUiDateItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapUiDataItem> mapUiDateItem
		{
			get { return _mapUiDateItem; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
