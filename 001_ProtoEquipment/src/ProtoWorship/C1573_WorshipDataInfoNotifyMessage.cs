/*
 * Notification that carries only a WorshipDataItem at tag 1, the same type that
 * C1572_WorshipDataNotifyMessage holds at tag 3. When tag 1 is absent the property stays null, so
 * a reader must check it before touching progress or the other fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1573_WorshipDataInfoNotifyMessage")]
	public class C1573_WorshipDataInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1573_WorshipDataInfoNotifyMessage() {}

		private WorshipDataItem _worshipDataItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"worshipDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public WorshipDataItem worshipDataItem
		{
			get { return _worshipDataItem; }
			set { _worshipDataItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
