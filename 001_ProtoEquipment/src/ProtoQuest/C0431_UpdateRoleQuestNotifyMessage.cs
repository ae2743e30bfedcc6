/*
 * Carries a protobuf-net message with four optional 32-bit integers about one quest: questId,
 * state, curCondNum and condNum. Each property reads and writes its own backing field, and
 * protobuf-net finds them through their ProtoMember tags, which alone fix the wire layout.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0431_UpdateRoleQuestNotifyMessage")]
	public class C0431_UpdateRoleQuestNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0431_UpdateRoleQuestNotifyMessage() {}

		private int _questId = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative value costs ten bytes; with
		/// DefaultValue(0) a zero is left off the wire and an absent tag reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _curCondNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curCondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curCondNum
		{
			get { return _curCondNum; }
			set { _curCondNum = value; }
		}
		private int _condNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"condNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condNum
		{
			get { return _condNum; }
			set { _condNum = value; }
		}

		/// <summary>
		/// Holds fields this contract does not know, so they survive a read and a re-write; it is
		/// created only when asked for with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
