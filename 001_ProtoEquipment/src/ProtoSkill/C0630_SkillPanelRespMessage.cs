/*
 * Response holding a list of SkillItem entries, a notOpenUi flag and a type int as protobuf fields
 * 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0630_SkillPanelRespMessage")]
	public class C0630_SkillPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0630_SkillPanelRespMessage() {}

		/// <summary>
		/// The skillItem list is readonly and created with the object. Decoding adds each SkillItem
		/// to it in wire order, and an empty list writes no field 1 at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillItem> _skillItem = new global::System.Collections.Generic.List<SkillItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillItem> skillItem
		{
			get { return _skillItem; }
		}
		private bool _notOpenUi = default(bool);
		/// <summary>
		/// notOpenUi defaults to false, and false is omitted, so only a true value appears on the
		/// wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notOpenUi", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool notOpenUi
		{
			get { return _notOpenUi; }
			set { _notOpenUi = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
