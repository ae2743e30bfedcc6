/*
 * Notification carrying one int voiceId at tag 1, serialized by protobuf-net. A receiver cannot
 * tell an explicit zero from an absent field, because zero matches the declared default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0222_MapPlayVoiceNotifyMessage")]
	public class C0222_MapPlayVoiceNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0222_MapPlayVoiceNotifyMessage() {}

		private int _voiceId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"voiceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int voiceId
		{
			get { return _voiceId; }
			set { _voiceId = value; }
		}

		/// <summary>
		/// Store for fields this contract does not declare, allocated only on demand, so those
		/// fields survive a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
