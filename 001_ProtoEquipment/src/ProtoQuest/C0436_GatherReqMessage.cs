/*
 * Request message naming a quest by its int id under tag 1 and an NPC by a string id under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0436_GatherReqMessage")]
	public class C0436_GatherReqMessage : global::ProtoBuf.IExtensible
	{
		public C0436_GatherReqMessage() {}

		/// <summary>
		/// The property and wire name are spelled questid, with a lower-case d, unlike the questId
		/// of the other messages here; only the tag number 1 matters on the wire.
		/// </summary>
		private int _questid = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questid
		{
			get { return _questid; }
			set { _questid = value; }
		}
		/// <summary>
		/// The NPC id is a string, not an int, and starts empty; an empty value is not written.
		/// </summary>
		private string _npcId = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
