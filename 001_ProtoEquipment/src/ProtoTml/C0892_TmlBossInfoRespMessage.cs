/*
 * Carries a repeated list of ProtoDrop.DropRewardItem under tag 1, plus two ints, maxAwardNum and
 * curAwardNum, under tags 2 and 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0892_TmlBossInfoRespMessage")]
	public class C0892_TmlBossInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0892_TmlBossInfoRespMessage() {}

		/// <summary>
		/// The list is getter-only and starts empty; protobuf-net appends each decoded reward and
		/// writes each element as a separate key 0x0A record.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoDrop.DropRewardItem> rewardList
		{
			get { return _rewardList; }
		}
		/// <summary>
		/// Nothing here ties curAwardNum to maxAwardNum; a reply with cur above max, or either
		/// negative, decodes without complaint, and both at 0 add no bytes.
		/// </summary>
		private int _maxAwardNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxAwardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxAwardNum
		{
			get { return _maxAwardNum; }
			set { _maxAwardNum = value; }
		}
		private int _curAwardNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curAwardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curAwardNum
		{
			get { return _curAwardNum; }
			set { _curAwardNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
