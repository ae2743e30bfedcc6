/*
 * Holds effect settings keyed by skillId, with int identifiers at tags 1 to 4 and 6 and a repeated
 * int list, skillAreaFxRes, at tag 5. effectId2 sits at tag 2 and effectId at tag 4, so the names
 * do not follow tag order, and each tag must be kept as it is for the wire format to match.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillEffectChangeItem")]
	public class SkillEffectChangeItem : global::ProtoBuf.IExtensible
	{
		public SkillEffectChangeItem() {}

		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private int _effectId2 = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effectId2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId2
		{
			get { return _effectId2; }
			set { _effectId2 = value; }
		}
		private int _bulletFx = default(int);
		/// <summary>
		/// Like the other ints here, written as a varint and skipped when it holds 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bulletFx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bulletFx
		{
			get { return _bulletFx; }
			set { _bulletFx = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		/// <summary>
		/// Repeated ints without IsPacked, so each number is written as its own tag 5 varint: a
		/// list [3, 7] becomes two records, each one tag byte plus one value byte. Duplicates and
		/// order are kept as given.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _skillAreaFxRes = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"skillAreaFxRes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> skillAreaFxRes
		{
			get { return _skillAreaFxRes; }
		}
		private int _hitedEffectId = default(int);
		/// <summary>
		/// Left at 0 when absent, which a reader can't tell apart from an explicit 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hitedEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hitedEffectId
		{
			get { return _hitedEffectId; }
			set { _hitedEffectId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
