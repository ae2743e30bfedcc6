/*
 * Notify message pairing a questType int under tag 1 with an addedContent string under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0440_QuestAddedNotifyMessage")]
	public class C0440_QuestAddedNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0440_QuestAddedNotifyMessage() {}

		/// <summary>
		/// Uses the same int encoding as the other questType fields in this namespace, omitted at
		/// 0.
		/// </summary>
		private int _questType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questType
		{
			get { return _questType; }
			set { _questType = value; }
		}
		/// <summary>
		/// addedContent starts empty and an empty value is left unsent; a non-empty string is
		/// written as UTF-8 behind a length prefix.
		/// </summary>
		private string _addedContent = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string addedContent
		{
			get { return _addedContent; }
			set { _addedContent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
