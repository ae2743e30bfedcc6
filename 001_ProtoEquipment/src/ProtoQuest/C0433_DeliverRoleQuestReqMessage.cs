/*
 * Request message with three optional fields, a quest id, a doubleReward flag and an int param,
 * each written under its tag only when it differs from its default.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0433_DeliverRoleQuestReqMessage")]
	public class C0433_DeliverRoleQuestReqMessage : global::ProtoBuf.IExtensible
	{
		public C0433_DeliverRoleQuestReqMessage() {}

		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		/// <summary>
		/// Tag 2 stays false unless set, and false is never sent, so a receiver cannot tell an
		/// explicit false from an absent field.
		/// </summary>
		private bool _doubleReward = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"doubleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool doubleReward
		{
			get { return _doubleReward; }
			set { _doubleReward = value; }
		}
		/// <summary>
		/// param is carried as a plain int; as with the other ints, 0 is omitted and a negative
		/// value takes ten varint bytes.
		/// </summary>
		private int _param = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param
		{
			get { return _param; }
			set { _param = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
