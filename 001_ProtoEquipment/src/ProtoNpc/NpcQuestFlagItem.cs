/*
 * Pairs an npcId with an integer questFlag as a nested message. Both fields are optional and left
 * off the wire when they equal their defaults.
 */
using System;
using System.Collections.Generic;
namespace ProtoNpc
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcQuestFlagItem")]
	public class NpcQuestFlagItem : global::ProtoBuf.IExtensible
	{
		public NpcQuestFlagItem() {}

		private string _npcId = "";
		/// <summary>
		/// npcId here is a string, written length-delimited, unlike the int npcId varint in the NPC
		/// walk stop response, so moving a value between the two needs a conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}
		private int _questFlag = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questFlag
		{
			get { return _questFlag; }
			set { _questFlag = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
