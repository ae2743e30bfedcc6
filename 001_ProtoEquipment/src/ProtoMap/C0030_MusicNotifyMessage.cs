using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0030_MusicNotifyMessage")]
	public class C0030_MusicNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0030_MusicNotifyMessage() {}

		private bool _status = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _musicId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"musicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int musicId
		{
			get { return _musicId; }
			set { _musicId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
