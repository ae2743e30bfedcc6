/*
 * Carries four optional fields, titleId, failInfo, success and titleIndexId, under tags 1 to 4. On
 * write protobuf-net skips any field whose value equals its DefaultValue, so a reply left at all
 * defaults encodes to nothing.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0644_TitleCanelRespMessage")]
	public class C0644_TitleCanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0644_TitleCanelRespMessage() {}

		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		private string _failInfo = "";
		/// <summary>
		/// A string goes out length-delimited as key 0x12, a byte count, then its UTF-8 bytes; an
		/// empty string equals the default and is left out, so the receiver sees empty either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}
		private int _success = default(int);
		/// <summary>
		/// success is an int, not a bool, and nothing here limits it to 0 or 1; a value of 0 is not
		/// written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int success
		{
			get { return _success; }
			set { _success = value; }
		}
		private int _titleIndexId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"titleIndexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleIndexId
		{
			get { return _titleIndexId; }
			set { _titleIndexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
