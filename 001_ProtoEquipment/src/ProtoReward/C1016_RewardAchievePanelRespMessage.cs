/*
 * Holds the reply for a reward panel as a protobuf-net contract. Field 1 is a details string and
 * field 2 is a repeated list of RewardAchievePanelItem entries. Fields the contract does not know
 * are kept in the extension object, so they survive a re-encode.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1016_RewardAchievePanelRespMessage")]
	public class C1016_RewardAchievePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1016_RewardAchievePanelRespMessage() {}

		private string _details = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string details
		{
			get { return _details; }
			set { _details = value; }
		}
		/// <summary>
		/// The list is read-only and has only a getter. On decode, protobuf-net adds to this
		/// existing list instead of replacing it. If no items arrive, the list stays empty, never
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RewardAchievePanelItem> _items = new global::System.Collections.Generic.List<RewardAchievePanelItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardAchievePanelItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Created lazily by GetExtensionObject and shared with the library's Extensible helpers.
		/// With createIfMissing false it can stay null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
