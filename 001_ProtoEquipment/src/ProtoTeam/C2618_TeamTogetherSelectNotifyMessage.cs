/*
 * Notification whose single field is a float timeout under tag 1. FixedSize makes protobuf-net
 * write it as a 4-byte little-endian value after the key 0x0D, for five bytes in total.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2618_TeamTogetherSelectNotifyMessage")]
	public class C2618_TeamTogetherSelectNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2618_TeamTogetherSelectNotifyMessage() {}

		/// <summary>
		/// A timeout of 0 equals the DefaultValue and is left out, so an empty payload reads back
		/// as 0.
		/// </summary>
		private float _timeout = default(float);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeout", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeout
		{
			get { return _timeout; }
			set { _timeout = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
