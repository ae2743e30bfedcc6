/*
 * Replies to the clock request with two longs, reqClock at tag 1 and serverClock at tag 2.
 * reqClock uses the same tag and type as in C0002_ClockReqMessage, so that field reads the same
 * from either message.
 */
using System;
using System.Collections.Generic;
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0002_ClockRespMessage")]
	public class C0002_ClockRespMessage : global::ProtoBuf.IExtensible
	{
		public C0002_ClockRespMessage() {}

		private long _reqClock = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqClock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long reqClock
		{
			get { return _reqClock; }
			set { _reqClock = value; }
		}
		/// <summary>
		/// Written only when non-zero. A reply without tag 2 reads as 0, which a caller cannot tell
		/// apart from a real zero.
		/// </summary>
		private long _serverClock = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverClock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long serverClock
		{
			get { return _serverClock; }
			set { _serverClock = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
