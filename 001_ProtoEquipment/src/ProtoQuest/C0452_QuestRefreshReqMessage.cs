/*
 * Request message carrying only questType under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0452_QuestRefreshReqMessage")]
	public class C0452_QuestRefreshReqMessage : global::ProtoBuf.IExtensible
	{
		public C0452_QuestRefreshReqMessage() {}

		/// <summary>
		/// The layout matches C0451_QuestRepeatPanelReqMessage byte for byte, so the payload alone
		/// does not identify the message type; questType 2, for example, encodes as 0x08 0x02.
		/// </summary>
		private int _questType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questType
		{
			get { return _questType; }
			set { _questType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
