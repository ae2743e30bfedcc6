/*
 * A protobuf-net message with a bool flag under tag 1 and a repeated list of
 * QuestBusinessHelpPanelItem messages under tag 2, with each item written as its own
 * length-delimited entry.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0598_QuestBusinessHelpPanelRespMessage")]
	public class C0598_QuestBusinessHelpPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0598_QuestBusinessHelpPanelRespMessage() {}

		/// <summary>
		/// False is the default and is not written, so only a true flag adds bytes: key 8, then the
		/// value 1.
		/// </summary>
		private bool _force = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool force
		{
			get { return _force; }
			set { _force = value; }
		}
		/// <summary>
		/// The list is read-only and created with the instance, so decoding appends entries to it,
		/// and a reply with no items leaves it empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<QuestBusinessHelpPanelItem> _items = new global::System.Collections.Generic.List<QuestBusinessHelpPanelItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<QuestBusinessHelpPanelItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
