/*
 * A notification of one role's changed score, with roleId on tag 2 and score on tag 3. Both are
 * varint ints that are dropped from the wire when zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1793_MatchThreeChangeScoreNotifyMessage")]
	public class C1793_MatchThreeChangeScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1793_MatchThreeChangeScoreNotifyMessage() {}

		/// <summary>
		/// Tag 1 is not declared, so a payload that uses it keeps the value only in the extension
		/// storage. A roleId of zero is never written.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
