/*
 * Returns id, condId, status and an info string under tags 1 to 4 as a protobuf-net message. The
 * ints default to 0 and info defaults to an empty string, and protobuf-net leaves any field out of
 * the output while it holds its default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2854_ReachRewardRespMessage")]
	public class C2854_ReachRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C2854_ReachRewardRespMessage() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _condId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}
		/// <summary>
		/// status is a varint at tag 3. A status of 0 is not sent, so the receiver sees 0 either
		/// way.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// info defaults to "" rather than null, so callers can read it without a null check when
		/// tag 4 is missing.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
