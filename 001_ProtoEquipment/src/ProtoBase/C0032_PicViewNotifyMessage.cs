/*
 * Notice carrying a single optional int, picId, at tag 1 as a varint, with any undeclared tags
 * kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0032_PicViewNotifyMessage")]
	public class C0032_PicViewNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0032_PicViewNotifyMessage() {}

		/// <summary>
		/// 0 matches the declared default, so picId 0 sends nothing and a missing tag reads as 0;
		/// 127 fits in one value byte, 128 needs two.
		/// </summary>
		private int _picId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"picId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int picId
		{
			get { return _picId; }
			set { _picId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
