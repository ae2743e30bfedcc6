/*
 * Response for a reward request. It echoes functionId and key under the same tags as
 * C1011_RewardReqMessage, then adds an optional RewardAchievePanelItem, a success flag and an info
 * string under tags 3 to 5.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1011_RewardRespMessage")]
	public class C1011_RewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1011_RewardRespMessage() {}

		private int _functionId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int functionId
		{
			get { return _functionId; }
			set { _functionId = value; }
		}
		private string _key = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}
		/// <summary>
		/// Null unless tag 3 is present, so readers must check it before use.
		/// </summary>
		private RewardAchievePanelItem _achieveItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"achieveItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RewardAchievePanelItem achieveItem
		{
			get { return _achieveItem; }
			set { _achieveItem = value; }
		}
		/// <summary>
		/// bool goes out as a varint 0 or 1 (key 0x20). false is the default and is skipped, so a
		/// missing flag reads as false; true is written as 20 01.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// info defaults to empty and is sent only when it is non-empty.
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
