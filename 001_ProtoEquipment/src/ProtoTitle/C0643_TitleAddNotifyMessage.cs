/*
 * Carries two optional ints under tags 1 and 2. Unknown incoming fields are parked in the
 * extension object, so serializing the message again writes them back out.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0643_TitleAddNotifyMessage")]
	public class C0643_TitleAddNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0643_TitleAddNotifyMessage() {}

		private int _titleIndexId = default(int);
		/// <summary>
		/// Sent as a varint: 300 becomes key byte 0x08 then 0xAC 0x02, and any negative value costs
		/// ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}
		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
