/*
 * Request contract carrying one int, operType, as tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0634_SkillOperReqMessage")]
	public class C0634_SkillOperReqMessage : global::ProtoBuf.IExtensible
	{
		public C0634_SkillOperReqMessage() {}

		private int _operType = default(int);
		/// <summary>
		/// With a default of 0, an operType of 0 is omitted and an empty message reads back as 0,
		/// so 0 can't be told apart from a value that was never set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int operType
		{
			get { return _operType; }
			set { _operType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
