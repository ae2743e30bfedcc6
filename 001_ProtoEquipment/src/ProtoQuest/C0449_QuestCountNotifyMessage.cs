/*
 * Notify message sending a newValue int alongside a questType int, under tags 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0449_QuestCountNotifyMessage")]
	public class C0449_QuestCountNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0449_QuestCountNotifyMessage() {}

		/// <summary>
		/// questType and newValue are independent optional varints, so either may be absent while
		/// the other is present.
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
		/// When newValue is 0 it is not written, so the receiver reads 0 from the default; a sent 0
		/// and a missing field decode the same.
		/// </summary>
		private int _newValue = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"newValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newValue
		{
			get { return _newValue; }
			set { _newValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
