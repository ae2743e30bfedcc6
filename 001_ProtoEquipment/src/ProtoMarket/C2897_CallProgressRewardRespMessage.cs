/*
 * Response to the C2897 request, returning the market id, a nested ProgressItem message, a text
 * info and an int status; protobuf-net fills the nested object by decoding it as an embedded
 * message under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2897_CallProgressRewardRespMessage")]
	public class C2897_CallProgressRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C2897_CallProgressRewardRespMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Null until set or read; a null progressItem is not written, and a reply without tag 2
		/// leaves it null, so readers must check it before use.
		/// </summary>
		private ProgressItem _progressItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progressItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProgressItem progressItem
		{
			get { return _progressItem; }
			set { _progressItem = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _status = default(int);
		/// <summary>
		/// Status is a bare int; zero is also the default, so a zero status is never sent and is
		/// indistinguishable from a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
