/*
 * Response message holding an int state, a repeated list of QuestRelationNpcItem entries and one
 * nested RelationItem, under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0587_QuestRelationPanelRespMessage")]
	public class C0587_QuestRelationPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0587_QuestRelationPanelRespMessage() {}

		/// <summary>
		/// state is a bare int; 0 is omitted and reads back as 0.
		/// </summary>
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// Created once and never replaced; deserialization appends one QuestRelationNpcItem per
		/// tag 2 entry, so an empty list means none were sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<QuestRelationNpcItem> _npcItems = new global::System.Collections.Generic.List<QuestRelationNpcItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"npcItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<QuestRelationNpcItem> npcItems
		{
			get { return _npcItems; }
		}
		/// <summary>
		/// Null until set or read from tag 3, and not written while null.
		/// </summary>
		private RelationItem _relationItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relationItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RelationItem relationItem
		{
			get { return _relationItem; }
			set { _relationItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
