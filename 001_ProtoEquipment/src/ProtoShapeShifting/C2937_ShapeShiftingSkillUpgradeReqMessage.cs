/*
 * Names a target by the string instanceId at tag 1 and a skill by the int skillId at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2937_ShapeShiftingSkillUpgradeReqMessage")]
	public class C2937_ShapeShiftingSkillUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C2937_ShapeShiftingSkillUpgradeReqMessage() {}

		/// <summary>
		/// Empty string by default; an empty id is not written, so the receiver cannot tell it from
		/// a missing one.
		/// </summary>
		private string _instanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}
		private int _skillId = default(int);
		/// <summary>
		/// A skillId of 0 counts as the default and is left off the wire, so the reader also gets
		/// 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
