/*
 * A protobuf-net message combining a repeated int list, four int counters, an optional nested
 * reward item and a bool flag under tags 1 to 7. Scalars equal to zero or false, and a null
 * reward, are left out when writing, so a reader cannot distinguish them from fields the sender
 * never set. The list has no setter and is filled in place during decoding.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0599_QuestBusinessDataRespMessage")]
	public class C0599_QuestBusinessDataRespMessage : global::ProtoBuf.IExtensible
	{
		public C0599_QuestBusinessDataRespMessage() {}

		/// <summary>
		/// The list is not packed: each entry is written with its own key byte 8, so three entries
		/// cost three keys plus their varints, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _alreadyRecourse = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"alreadyRecourse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> alreadyRecourse
		{
			get { return _alreadyRecourse; }
		}
		/// <summary>
		/// As with the other counters, a negative value encodes as a ten-byte varint under
		/// TwosComplement, while zero is omitted.
		/// </summary>
		private int _recourseTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recourseTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recourseTimes
		{
			get { return _recourseTimes; }
			set { _recourseTimes = value; }
		}
		private int _remainHelpTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainHelpTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainHelpTimes
		{
			get { return _remainHelpTimes; }
			set { _remainHelpTimes = value; }
		}
		private int _curTimes = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTimes
		{
			get { return _curTimes; }
			set { _curTimes = value; }
		}
		private int _rewardTimes = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardTimes
		{
			get { return _rewardTimes; }
			set { _rewardTimes = value; }
		}
		/// <summary>
		/// This stays null unless tag 6 is present in the input, so code reading the reward must
		/// handle null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _rewardItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}
		/// <summary>
		/// A true value writes key byte 56 (tag 7, wire type 0) followed by 1; false writes
		/// nothing.
		/// </summary>
		private bool _received = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool received
		{
			get { return _received; }
			set { _received = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
