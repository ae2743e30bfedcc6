/*
 * Request message with a single int field named id under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0586_QuestRelationAcceptReqMessage")]
	public class C0586_QuestRelationAcceptReqMessage : global::ProtoBuf.IExtensible
	{
		public C0586_QuestRelationAcceptReqMessage() {}

		/// <summary>
		/// Tag 1 carries id as an optional TwosComplement varint, omitted when 0.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Unknown tags are kept here rather than dropped, so re-serializing the message passes
		/// them on.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
