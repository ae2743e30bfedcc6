/*
 * The innermost node of the layout tree, holding a title string and a len integer, both optional.
 * Nothing in this class checks len against the title or against any other value.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankLayoutSubSiteItem")]
	public class RankLayoutSubSiteItem : global::ProtoBuf.IExtensible
	{
		public RankLayoutSubSiteItem() {}

		private string _title = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// Encoded as a varint. A negative len takes ten bytes on the wire, and zero is not written
		/// at all.
		/// </summary>
		private int _len = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"len", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int len
		{
			get { return _len; }
			set { _len = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
