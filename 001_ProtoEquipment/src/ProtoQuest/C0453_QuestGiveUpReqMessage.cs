/*
 * Request message carrying one quest id under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0453_QuestGiveUpReqMessage")]
	public class C0453_QuestGiveUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C0453_QuestGiveUpReqMessage() {}

		/// <summary>
		/// The id is an optional varint and 0 is never sent, so a request for quest id 0 arrives
		/// with an empty body and reads back as 0.
		/// </summary>
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
