/*
 * Response with five ints (currLevel, skillId, limitLevel, awakenLevel and cd), a detail string
 * and a list of DropRewardItem entries, as protobuf fields 1 to 7. Unlike in the request, skillId
 * sits at field 2 here, with currLevel at field 1. No relation among the level fields is enforced,
 * so currLevel may exceed limitLevel without error.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0631_SkillUpgradeRespMessage")]
	public class C0631_SkillUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0631_SkillUpgradeRespMessage() {}

		private int _currLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currLevel
		{
			get { return _currLevel; }
			set { _currLevel = value; }
		}
		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private int _limitLevel = default(int);
		/// <summary>
		/// limitLevel and awakenLevel are separate ints with defaults of 0, and each 0 is left out
		/// of the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"limitLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int limitLevel
		{
			get { return _limitLevel; }
			set { _limitLevel = value; }
		}
		private int _awakenLevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"awakenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int awakenLevel
		{
			get { return _awakenLevel; }
			set { _awakenLevel = value; }
		}
		private string _detail = "";
		/// <summary>
		/// detail keeps its initializer value when field 5 is missing, so reading it after decoding
		/// does not return null for an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _cd = default(int);
		/// <summary>
		/// cd is a raw int with no unit attached here. Its default of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cd
		{
			get { return _cd; }
			set { _cd = value; }
		}
		/// <summary>
		/// The item list takes DropRewardItem from the ProtoDrop namespace. It is readonly, filled
		/// by appending decoded entries in order, and written as one field 7 record per entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _item = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
