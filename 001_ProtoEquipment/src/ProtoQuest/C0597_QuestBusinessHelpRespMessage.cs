/*
 * A protobuf-net message reporting success, a failure text, a role id and a quest id under tags 1
 * to 4. Fields equal to their defaults (false, the empty string, zero) are skipped when writing
 * and restored from the initializers when reading, so a partially filled reply still decodes with
 * a non-null string.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0597_QuestBusinessHelpRespMessage")]
	public class C0597_QuestBusinessHelpRespMessage : global::ProtoBuf.IExtensible
	{
		public C0597_QuestBusinessHelpRespMessage() {}

		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _failureInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}
		private int _roleId = default(int);
		/// <summary>
		/// Here the role id sits at tag 3 and the quest id at tag 4, which is the reverse of their
		/// order in the C0597 request (quest id 1, role id 2), so fields must be matched by tag
		/// rather than by position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
