/*
 * Carries a reply holding a single string, info, at tag 1. An empty info is not written, so a
 * reply with no text decodes the same as one whose info is "".
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1881_MonsterValleyEnterRespMessage")]
	public class C1881_MonsterValleyEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C1881_MonsterValleyEnterRespMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
