/*
 * Item contract with type at tag 1, name at tag 2, tokenItem at tag 3 and reviveTime at tag 4. The
 * ints are varints and the name is length-prefixed UTF-8. Each field is optional and skipped at
 * its default, so all-default items encode to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReviveItem")]
	public class ReviveItem : global::ProtoBuf.IExtensible
	{
		public ReviveItem() {}

		private int _type = default(int);
		/// <summary>
		/// type = 3 encodes as 08 03; negative values take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _name = "";
		/// <summary>
		/// Key 0x12: name = "abc" adds 12 03 61 62 63.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _tokenItem = default(int);
		/// <summary>
		/// Tag 3, key 0x18; matches tokenItem in the reborn response in both tag and type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}
		private int _reviveTime = default(int);
		/// <summary>
		/// Tag 4, key 0x20; reviveTime = 300 adds 20 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reviveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reviveTime
		{
			get { return _reviveTime; }
			set { _reviveTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
