/*
 * Carries one NPC as a single nested NpcSpriteViewDataItem.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0217_NpcCreateNotifyMessage")]
	public class C0217_NpcCreateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0217_NpcCreateNotifyMessage() {}

		/// <summary>
		/// Null until it is set or decoded. A message that arrives without field 1 leaves npc null,
		/// so handlers must allow for that.
		/// </summary>
		private NpcSpriteViewDataItem _npc;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public NpcSpriteViewDataItem npc
		{
			get { return _npc; }
			set { _npc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
