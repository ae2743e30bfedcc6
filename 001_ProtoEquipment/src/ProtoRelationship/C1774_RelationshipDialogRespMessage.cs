/*
 * Response contract that mixes three scalars with two repeated fields: a list of
 * RelationshipDialogItem messages under tag 1 and a list of strings under tag 5. protobuf-net
 * handles tags in the order they arrive, so list entries still gather correctly if the sender
 * interleaves them with other fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1774_RelationshipDialogRespMessage")]
	public class C1774_RelationshipDialogRespMessage : global::ProtoBuf.IExtensible
	{
		public C1774_RelationshipDialogRespMessage() {}

		private readonly global::System.Collections.Generic.List<global::ProtoRelationship.RelationshipDialogItem> _syncItems = new global::System.Collections.Generic.List<global::ProtoRelationship.RelationshipDialogItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"syncItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoRelationship.RelationshipDialogItem> syncItems
		{
			get { return _syncItems; }
		}
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// success defaults to false, and false is not written. A missing tag 3 and an explicit
		/// false therefore read back the same.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// Each string is written as its own tag 5 field, in list order, and comes back in that
		/// same order. A position in this list therefore means the same thing to sender and
		/// receiver.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _options = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(5, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> options
		{
			get { return _options; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
