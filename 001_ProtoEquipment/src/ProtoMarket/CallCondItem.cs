/*
 * Message describing one condition entry: a name, current and goal values, an int reward state, a
 * TokenAndGoodsItem reward, a forwardId and a condId. Its tags start at 3 and run to 9; condId
 * shares its name with the field that C2896_CallCondRewardReqMessage sends.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CallCondItem")]
	public class CallCondItem : global::ProtoBuf.IExtensible
	{
		public CallCondItem() {}

		/// <summary>
		/// No members use tags 1 and 2; if those tags arrive on the wire they are not bound to any
		/// property and go to the extension object.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// curValue and goalValue are independent ints; nothing here keeps curValue at or below
		/// goalValue, so a check such as 3 of 5 must be done by the reader.
		/// </summary>
		private int _curValue = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curValue
		{
			get { return _curValue; }
			set { _curValue = value; }
		}
		private int _goalValue = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goalValue
		{
			get { return _goalValue; }
			set { _goalValue = value; }
		}
		/// <summary>
		/// rewardState is an int code whose values are not defined in this class; 0 is its default
		/// and is not written.
		/// </summary>
		private int _rewardState = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _reward;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private int _forwardId = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"forwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardId
		{
			get { return _forwardId; }
			set { _forwardId = value; }
		}
		private int _condId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
