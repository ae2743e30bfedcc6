/*
 * A single rank entry inside a layout group: a display name, a rank id and a list of
 * RankLayoutSubSiteItem entries. Its fields sit under tags 1 to 3, with the list last.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankLayoutSubItem")]
	public class RankLayoutSubItem : global::ProtoBuf.IExtensible
	{
		public RankLayoutSubItem() {}

		private string _rankName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rankName
		{
			get { return _rankName; }
			set { _rankName = value; }
		}
		/// <summary>
		/// Zero is the default and is left off the wire, so a sub-item with rank id zero cannot be
		/// told apart from one that omits the id.
		/// </summary>
		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}
		/// <summary>
		/// Getter-only list under tag 3. Entries are added in wire order when read, and an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankLayoutSubSiteItem> _items = new global::System.Collections.Generic.List<RankLayoutSubSiteItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RankLayoutSubSiteItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
