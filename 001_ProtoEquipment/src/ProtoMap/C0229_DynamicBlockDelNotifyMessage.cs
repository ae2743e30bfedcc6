/*
 * Notification with a single int areaId at tag 1. The field has the same name and type as the
 * areaId field of DynamicBlockItem.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0229_DynamicBlockDelNotifyMessage")]
	public class C0229_DynamicBlockDelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0229_DynamicBlockDelNotifyMessage() {}

		private int _areaId = default(int);
		/// <summary>
		/// An areaId of zero equals the default and is not written, so a receiver sees zero both
		/// for an explicit zero and for a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
