/*
 * Holds a single msg string as protobuf-net field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoPlayer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0602_PlayerDeathNotifyMessage")]
	public class C0602_PlayerDeathNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0602_PlayerDeathNotifyMessage() {}

		private string _msg = "";
		/// <summary>
		/// It is length-delimited under key byte 0x0A, so a three-character ASCII text goes out as
		/// 0A 03 followed by its three bytes. An empty msg is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
