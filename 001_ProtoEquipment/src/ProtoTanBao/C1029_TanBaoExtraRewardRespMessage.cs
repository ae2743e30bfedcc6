/*
 * Holds the protobuf-net payload of command 1029: tanBaoId and rewardId under tags 1 and 2, then a
 * bool hasReceived, an int status and a text info under tags 3 to 5. Every field is optional and
 * skipped at its default, so a reply with hasReceived false carries no tag 3 at all.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1029_TanBaoExtraRewardRespMessage")]
	public class C1029_TanBaoExtraRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1029_TanBaoExtraRewardRespMessage() {}

		private int _tanBaoId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tanBaoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tanBaoId
		{
			get { return _tanBaoId; }
			set { _tanBaoId = value; }
		}
		private int _rewardId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardId
		{
			get { return _rewardId; }
			set { _rewardId = value; }
		}
		private bool _hasReceived = default(bool);
		/// <summary>
		/// A bool is written as a one-byte varint, 1 for true; false is the default and is not
		/// sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hasReceived", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasReceived
		{
			get { return _hasReceived; }
			set { _hasReceived = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Starts as an empty string, so a reply without tag 5 gives empty info rather than null.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
