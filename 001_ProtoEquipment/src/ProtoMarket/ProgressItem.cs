/*
 * Holds a protobuf-net message with two int counters, a nested ProtoGoodsCommon.TokenAndGoodsItem
 * and an int rewardState, numbered 1 to 4. The class sets no relation between curProgress and
 * goalProgress, so any ordering or range between them is left to the code that fills them. Zero
 * ints are not written, and the nested item stays null when absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProgressItem")]
	public class ProgressItem : global::ProtoBuf.IExtensible
	{
		public ProgressItem() {}

		private int _curProgress = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curProgress
		{
			get { return _curProgress; }
			set { _curProgress = value; }
		}
		private int _goalProgress = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goalProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goalProgress
		{
			get { return _goalProgress; }
			set { _goalProgress = value; }
		}
		/// <summary>
		/// There is no initializer, so a message without field 3 leaves reward null, and a null
		/// reward writes nothing for this field.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private int _rewardState = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
