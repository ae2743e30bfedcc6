/*
 * Pairs a skillId at tag 1 with a float interval at tag 2, and serves as the element type of
 * SkillGroupPolicyItem's list.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGroupItem")]
	public class SkillGroupItem : global::ProtoBuf.IExtensible
	{
		public SkillGroupItem() {}

		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private float _interval = default(float);
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes, so any non-zero interval costs
		/// five bytes with its tag. A value of 0 is omitted, and negative zero compares equal to
		/// the default, so it is dropped too and reads back as positive zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"interval", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float interval
		{
			get { return _interval; }
			set { _interval = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
