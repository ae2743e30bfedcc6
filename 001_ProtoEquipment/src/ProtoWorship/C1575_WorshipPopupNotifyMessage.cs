/*
 * Worship popup notification with a role name, an integer type, a content text and a float
 * countdown at tags 1 to 4. Its roleName and type have the same names, tags and types as in
 * C1576_WorshipAppreciationReqMessage.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1575_WorshipPopupNotifyMessage")]
	public class C1575_WorshipPopupNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1575_WorshipPopupNotifyMessage() {}

		/// <summary>
		/// The empty name is the default and is omitted, so a missing name reads back as an empty
		/// string, not null.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// Varint at tag 2, and a type of 0 is not sent.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _content = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		/// <summary>
		/// A FixedSize float, written as four bytes after key 0x25. For example, 2.5f costs five
		/// bytes in all, and 0 is skipped.
		/// </summary>
		private float _countDown = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"countDown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float countDown
		{
			get { return _countDown; }
			set { _countDown = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
