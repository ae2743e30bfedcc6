/*
 * Notification whose single field, mapEventItem, is declared as an int at tag 1, not as a nested
 * message type.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0270_MapEventNotifyMessage")]
	public class C0270_MapEventNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0270_MapEventNotifyMessage() {}

		private int _mapEventItem = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapEventItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapEventItem
		{
			get { return _mapEventItem; }
			set { _mapEventItem = value; }
		}

		/// <summary>
		/// Store for unknown fields, allocated lazily through Extensible.GetExtensionObject when
		/// createIfMissing is true. It lets those fields be written out again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
