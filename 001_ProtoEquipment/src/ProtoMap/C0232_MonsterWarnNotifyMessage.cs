/*
 * Notification with a content string, an int warnType and an int warnTime. protobuf-net skips each
 * field that equals its default when writing.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0232_MonsterWarnNotifyMessage")]
	public class C0232_MonsterWarnNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0232_MonsterWarnNotifyMessage() {}

		private string _content = "";
		/// <summary>
		/// content is tag 1 here, while C0227_MonsterTalkUINotifyMessage puts its content at tag 4,
		/// so the two messages do not share a wire layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _warnType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"warnType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warnType
		{
			get { return _warnType; }
			set { _warnType = value; }
		}
		private int _warnTime = default(int);
		/// <summary>
		/// warnTime is a plain int with no unit stated in this class. Negative values are accepted
		/// and cost ten bytes under TwosComplement varint encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"warnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warnTime
		{
			get { return _warnTime; }
			set { _warnTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
