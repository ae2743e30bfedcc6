/*
 * Notification contract with two repeated lists of nested messages: value items under tag 1 and
 * phase items under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1770_RelationshipNotifyMessage")]
	public class C1770_RelationshipNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1770_RelationshipNotifyMessage() {}

		/// <summary>
		/// Both lists are get-only and created up front, so they are never null. A missing tag just
		/// leaves its list empty, and a second deserialization into the same instance appends to
		/// what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RelationshipValueItem> _valueItems = new global::System.Collections.Generic.List<RelationshipValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"valueItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RelationshipValueItem> valueItems
		{
			get { return _valueItems; }
		}
		private readonly global::System.Collections.Generic.List<RelationshipPhaseItem> _phaseItems = new global::System.Collections.Generic.List<RelationshipPhaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"phaseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RelationshipPhaseItem> phaseItems
		{
			get { return _phaseItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
