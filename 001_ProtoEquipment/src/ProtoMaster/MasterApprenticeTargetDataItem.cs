/*
 * Describes one target definition with eight fields on tags 1 to 8: a detail string, a list of
 * drop rewards, the target id, a maximum progress value, a reward score, a type, a targetGoId and
 * a minimum level. The reward list is the only repeated field. Everything else is a single
 * optional value that reads back as zero or "" when absent. MasterApprenticeTargetItem carries
 * progress and status under a field with the same name, targetId.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterApprenticeTargetDataItem")]
	public class MasterApprenticeTargetDataItem : global::ProtoBuf.IExtensible
	{
		public MasterApprenticeTargetDataItem() {}

		private string _targetDetail = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string targetDetail
		{
			get { return _targetDetail; }
			set { _targetDetail = value; }
		}
		/// <summary>
		/// The list is created with the object and has no setter. Protobuf-net appends each tag-2
		/// entry to it while reading, so callers see an empty list, not null, when no rewards
		/// arrive. Merging into an existing instance adds to entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardItems
		{
			get { return _rewardItems; }
		}
		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}
		/// <summary>
		/// Zero is both the default and the value an absent field yields. Code that divides a
		/// progress value by progressMax must guard against zero.
		/// </summary>
		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}
		private int _rewardScore = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardScore
		{
			get { return _rewardScore; }
			set { _rewardScore = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _targetGoId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"targetGoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetGoId
		{
			get { return _targetGoId; }
			set { _targetGoId = value; }
		}
		/// <summary>
		/// The last declared tag is 8. A new field needs a number of 9 or above so that older
		/// readers route it into their extension storage.
		/// </summary>
		private int _minLevel = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minLevel
		{
			get { return _minLevel; }
			set { _minLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
