/*
 * A named group within the rank layout that holds a list of RankLayoutSubItem entries. It sits
 * between C0810_RankLayoutRespMessage and the sub-items in the three-level layout tree.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankLayoutItem")]
	public class RankLayoutItem : global::ProtoBuf.IExtensible
	{
		public RankLayoutItem() {}

		/// <summary>
		/// Tag 1 repeats once per sub-item. Each new instance starts with an empty getter-only
		/// list, so a group with no sub-items reads back with Count zero.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankLayoutSubItem> _items = new global::System.Collections.Generic.List<RankLayoutSubItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RankLayoutSubItem> items
		{
			get { return _items; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
