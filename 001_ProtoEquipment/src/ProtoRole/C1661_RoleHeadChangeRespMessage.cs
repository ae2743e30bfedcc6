/*
 * Response contract with info at tag 1, result at tag 2, and HeadType and HeadIcon at tags 3 and
 * 4. The head fields sit at different tags than in the request of the same number, so request
 * bytes do not fill these same-named properties. Each field is optional and skipped at its
 * default.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1661_RoleHeadChangeRespMessage")]
	public class C1661_RoleHeadChangeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1661_RoleHeadChangeRespMessage() {}

		private string _info = "";
		/// <summary>
		/// Tag 1 string here, while other responses put result at tag 1; do not reuse their tag
		/// layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _result = default(int);
		/// <summary>
		/// Varint under key 0x10; result = 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _HeadType = default(int);
		/// <summary>
		/// Tag 3, key 0x18; a request's HeadType at tag 1 would land in info's slot instead and
		/// fail to match as a string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeadType
		{
			get { return _HeadType; }
			set { _HeadType = value; }
		}
		private int _HeadIcon = default(int);
		/// <summary>
		/// Tag 4, key 0x20; HeadIcon = 300 encodes as 20 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeadIcon
		{
			get { return _HeadIcon; }
			set { _HeadIcon = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
