/*
 * Asks for one page by number, using a single optional varint field under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1242_MarriagePanelReqMessage")]
	public class C1242_MarriagePanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1242_MarriagePanelReqMessage() {}

		/// <summary>
		/// Page 0 is the default and is omitted on the wire. The receiver then reads 0, exactly as
		/// if 0 had been sent, and nothing here rejects negative pages.
		/// </summary>
		private int _page = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int page
		{
			get { return _page; }
			set { _page = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
