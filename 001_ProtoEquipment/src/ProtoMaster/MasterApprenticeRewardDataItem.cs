/*
 * Pairs an integer score with two optional reward payloads, one under masterRewardItems and one
 * under apprenticeRrewardItems. Each payload is a nested TokenAndGoodsLiteItem message. The score
 * is a varint that is skipped when zero; the rewards are length-prefixed sub-messages written only
 * when non-null.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterApprenticeRewardDataItem")]
	public class MasterApprenticeRewardDataItem : global::ProtoBuf.IExtensible
	{
		public MasterApprenticeRewardDataItem() {}

		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Null by default and not written while null. Readers must check for null before using
		/// either reward, since a message lacking tag 2 or tag 3 leaves that property null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _masterRewardItems = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"masterRewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem masterRewardItems
		{
			get { return _masterRewardItems; }
			set { _masterRewardItems = value; }
		}
		/// <summary>
		/// Same rules as masterRewardItems but on tag 3. The wire identity is the number, so the
		/// property name can change without affecting decoding.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _apprenticeRrewardItems = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"apprenticeRrewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem apprenticeRrewardItems
		{
			get { return _apprenticeRrewardItems; }
			set { _apprenticeRrewardItems = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
