/*
 * Returns the integer type together with a list of master-apprentice items. The type is written as
 * an optional varint and omitted when 0. The list is always present in memory and is empty when
 * tag 2 never arrives.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2945_MasterApprenticeListRespMessage")]
	public class C2945_MasterApprenticeListRespMessage : global::ProtoBuf.IExtensible
	{
		public C2945_MasterApprenticeListRespMessage() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Has no setter and is never null. Decoding adds each tag-2 record to this list in the
		/// order received, so callers iterate it directly without a null check.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MasterApprenticeItem> _items = new global::System.Collections.Generic.List<MasterApprenticeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MasterApprenticeItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
