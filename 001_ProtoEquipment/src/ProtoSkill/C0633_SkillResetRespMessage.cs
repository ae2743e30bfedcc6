/*
 * Response contract that pairs an int result and a text resultInfo with a repeated list of
 * SkillItem entries, under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0633_SkillResetRespMessage")]
	public class C0633_SkillResetRespMessage : global::ProtoBuf.IExtensible
	{
		public C0633_SkillResetRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _resultInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string resultInfo
		{
			get { return _resultInfo; }
			set { _resultInfo = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net appends decoded items to it,
		/// and merging into an instance that is already filled adds to the old entries. Each
		/// element is written as its own length-prefixed tag 3 record, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillItem> _skillItem = new global::System.Collections.Generic.List<SkillItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillItem> skillItem
		{
			get { return _skillItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
