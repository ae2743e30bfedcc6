/*
 * phase (tag 1, varint int) and name (tag 2, string) are optional scalars skipped at 0 and "".
 * rewardItems (tag 3) is a repeated ProtoDrop.DropRewardItem list, written as one entry per
 * element. C0683_ArenaSeasonRewardRespMessage holds a list of these rows.
 */
namespace ProtoArena
{
	/// <summary>
	/// One row of the season reward list (C0683): the division it is for, its name and the rewards.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaSeasonRewardItem")]
	public class ArenaSeasonRewardItem : global::ProtoBuf.IExtensible
	{
		public ArenaSeasonRewardItem() {}

		private int _phase;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phase
		{
			get { return _phase; }
			set { _phase = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The list object is readonly and getter-only, so it is never replaced. Deserializing into
		/// an existing instance appends to it, and callers add rewards with rewardItems.Add.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardItems
		{
			get { return _rewardItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
