/*
 * Notification with four optional fields: soundId, talkType and monsterId as varint ints, and a
 * content string. None of them is validated here, and zero ints and the default content are left
 * out when the message is written.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0227_MonsterTalkUINotifyMessage")]
	public class C0227_MonsterTalkUINotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0227_MonsterTalkUINotifyMessage() {}

		private int _soundId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soundId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int soundId
		{
			get { return _soundId; }
			set { _soundId = value; }
		}
		private int _talkType = default(int);
		/// <summary>
		/// talkType is carried as a raw int. This class defines no set of valid values, so unknown
		/// codes pass through unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"talkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int talkType
		{
			get { return _talkType; }
			set { _talkType = value; }
		}
		private int _monsterId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"monsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monsterId
		{
			get { return _monsterId; }
			set { _monsterId = value; }
		}
		private string _content = "";
		/// <summary>
		/// content is a protobuf string, so protobuf-net writes it as UTF-8 bytes behind a length
		/// prefix.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// This slot is created only on demand and keeps any tags this class does not recognize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
