/*
 * Response contract with a string name under tag 1 and a repeated list of RelationshipRankItem
 * under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1778_RelationshipRankRespMessage")]
	public class C1778_RelationshipRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C1778_RelationshipRankRespMessage() {}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// protobuf-net keeps wire order when filling this list, so readers see entries in whatever
		/// order the sender wrote them. This class does not sort them itself, and the list is never
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RelationshipRankItem> _items = new global::System.Collections.Generic.List<RelationshipRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RelationshipRankItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
