/*
 * Panel response made of three strings (suffix, title, details) under tags 1 to 3 and a repeated
 * list of RewardPanelItem entries under tag 4, which protobuf-net reads and writes.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1013_RewardLevelPanelRespMessage")]
	public class C1013_RewardLevelPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1013_RewardLevelPanelRespMessage() {}

		/// <summary>
		/// Each string starts as empty, which is also its DefaultValue, so empty strings are never
		/// written and an absent tag reads back as empty rather than null.
		/// </summary>
		private string _suffix = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"suffix", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string suffix
		{
			get { return _suffix; }
			set { _suffix = value; }
		}
		private string _title = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private string _details = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string details
		{
			get { return _details; }
			set { _details = value; }
		}
		/// <summary>
		/// Uses the same RewardPanelItem type and tag 4 as C1014_RewardOnlinePanelRespMessage;
		/// decoding appends each tag-4 record (key 0x22) to this list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RewardPanelItem> _items = new global::System.Collections.Generic.List<RewardPanelItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardPanelItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
