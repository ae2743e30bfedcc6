/*
 * Request naming a reward by a varint functionId (tag 1) and a key string (tag 2). Its tags and
 * types match the first two fields of C1011_RewardRespMessage.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1011_RewardReqMessage")]
	public class C1011_RewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C1011_RewardReqMessage() {}

		/// <summary>
		/// A functionId of 0 is not written; 7 is sent as 08 07.
		/// </summary>
		private int _functionId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int functionId
		{
			get { return _functionId; }
			set { _functionId = value; }
		}
		/// <summary>
		/// key defaults to empty and is omitted when it is empty, so an empty key and a missing one
		/// decode alike.
		/// </summary>
		private string _key = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
