/*
 * Response contract holding an int result at tag 1, a repeated list of SkillIndexItem at tag 2 and
 * a resultInfo string at tag 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0635_SkillChangeIndexRespMessage")]
	public class C0635_SkillChangeIndexRespMessage : global::ProtoBuf.IExtensible
	{
		public C0635_SkillChangeIndexRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Getter-only list that protobuf-net fills in place; each element is written as a separate
		/// tag 2 record in list order, and that order survives a round trip.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillIndexItem> _skillIndexItems = new global::System.Collections.Generic.List<SkillIndexItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"skillIndexItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillIndexItem> skillIndexItems
		{
			get { return _skillIndexItems; }
		}
		private string _resultInfo = "";
		/// <summary>
		/// Tag 3 follows the list in tag order, but the fields of a message may arrive in any order
		/// and are matched by tag, not by position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string resultInfo
		{
			get { return _resultInfo; }
			set { _resultInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
