/*
 * Describes one entry of the reward panel list that C1016_RewardAchievePanelRespMessage carries.
 * It holds a title and a details string, a pair of float stage values, and an optional nested
 * RewardPanelItem. The stage values are plain floats with no check tying them together, so any
 * relation between them, such as cur not above max, is up to the sender.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardAchievePanelItem")]
	public class RewardAchievePanelItem : global::ProtoBuf.IExtensible
	{
		public RewardAchievePanelItem() {}

		private string _title = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private string _details = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"details", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string details
		{
			get { return _details; }
			set { _details = value; }
		}
		/// <summary>
		/// FixedSize means the float is written as exactly four bytes, so fractional values such as
		/// 2.5 arrive unchanged. A 0 is not written because it equals the default.
		/// </summary>
		private float _curStage = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curStage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curStage
		{
			get { return _curStage; }
			set { _curStage = value; }
		}
		/// <summary>
		/// Has the same encoding as curStage. For example, curStage 3 and maxStage 10 are sent as
		/// two separate 4-byte fields, 3 and 4. No ratio is stored here.
		/// </summary>
		private float _maxStage = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxStage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxStage
		{
			get { return _maxStage; }
			set { _maxStage = value; }
		}
		/// <summary>
		/// Nested message in field 5. It defaults to null and is omitted when null, so code reading
		/// it must handle null.
		/// </summary>
		private RewardPanelItem _item;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RewardPanelItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
