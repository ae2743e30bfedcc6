/*
 * Request message pairing a quest id with a team flag, both optional protobuf fields that are
 * skipped on the wire while they hold their defaults, 0 and false.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0432_AcceptRoleQuestReqMessage")]
	public class C0432_AcceptRoleQuestReqMessage : global::ProtoBuf.IExtensible
	{
		public C0432_AcceptRoleQuestReqMessage() {}

		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		/// <summary>
		/// A bool encodes as a varint of 0 or 1; since false equals the DefaultValue it is never
		/// written, and a reader that sees no tag 2 gets false.
		/// </summary>
		private bool _team = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool team
		{
			get { return _team; }
			set { _team = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
