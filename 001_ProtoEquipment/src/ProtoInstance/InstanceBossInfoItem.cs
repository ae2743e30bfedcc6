/*
 * One boss entry for the boss info response list: integers bossHead, currentNum and maxNum, two
 * description strings and a reward list, under protobuf fields 1 to 6, with unknown fields kept in
 * the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstanceBossInfoItem")]
	public class InstanceBossInfoItem : global::ProtoBuf.IExtensible
	{
		public InstanceBossInfoItem() {}

		private int _bossHead;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossHead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bossHead
		{
			get { return _bossHead; }
			set { _bossHead = value; }
		}

		/// <summary>
		/// Nothing here ties currentNum to maxNum; any pair is accepted, including currentNum above
		/// maxNum or negative values, so code that assumes a bound must check it.
		/// </summary>
		private int _currentNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentNum
		{
			get { return _currentNum; }
			set { _currentNum = value; }
		}

		/// <summary>
		/// desc and skillDesc start empty, so a fresh or decoded item never returns null for them
		/// unless null is assigned.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _maxNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// Getter-only list of GoodsBaseItem; decoded items are appended in wire order, and
		/// duplicates stay as separate entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private string _skillDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skillDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skillDesc
		{
			get { return _skillDesc; }
			set { _skillDesc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
