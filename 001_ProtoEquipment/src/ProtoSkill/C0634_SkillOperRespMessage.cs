/*
 * Response contract with result, operType and resultInfo under tags 1 to 3, each left at its
 * default when absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0634_SkillOperRespMessage")]
	public class C0634_SkillOperRespMessage : global::ProtoBuf.IExtensible
	{
		public C0634_SkillOperRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _operType = default(int);
		/// <summary>
		/// operType is tag 2 here but tag 1 in the request type, so decoding one message as the
		/// other would put this message's result into operType.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"operType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int operType
		{
			get { return _operType; }
			set { _operType = value; }
		}
		private string _resultInfo = "";
		/// <summary>
		/// Starts as an empty string, so a reader gets "" rather than null when tag 3 is absent.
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
