/*
 * Holds two optional varints, tanBaoId and rewardId, under tags 1 and 2.
 * C1029_TanBaoExtraRewardRespMessage carries both under the same tags. TanBaoExtraRewardItem has
 * an id under tag 4 and a rewardId under tag 5.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1029_TanBaoExtraRewardReqMessage")]
	public class C1029_TanBaoExtraRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C1029_TanBaoExtraRewardReqMessage() {}

		private int _tanBaoId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tanBaoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tanBaoId
		{
			get { return _tanBaoId; }
			set { _tanBaoId = value; }
		}
		private int _rewardId = default(int);
		/// <summary>
		/// Like tanBaoId, it is sent only when nonzero, so an id of 0 cannot be told apart from an
		/// absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardId
		{
			get { return _rewardId; }
			set { _rewardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
