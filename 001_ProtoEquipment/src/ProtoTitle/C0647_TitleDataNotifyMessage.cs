/*
 * Pairs a title index id under tag 1 with one nested TitleItem under tag 2, so a single message
 * can carry a full title record.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0647_TitleDataNotifyMessage")]
	public class C0647_TitleDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0647_TitleDataNotifyMessage() {}

		private int _titleIndexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}
		private TitleItem _titleItem;
		/// <summary>
		/// Written only when non-null, as key 0x12, a length and the TitleItem's own encoding; a
		/// reader must null-check it, since an absent tag 2 leaves the property null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TitleItem titleItem
		{
			get { return _titleItem; }
			set { _titleItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
