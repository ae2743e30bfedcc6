/*
 * Holds a nested TokenAndGoodsItem as tag 1 and two integers, score and dayEndSell, as tags 2 and
 * 3.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2849_GalaScoreAwardInfoRespMessage")]
	public class C2849_GalaScoreAwardInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C2849_GalaScoreAwardInfoRespMessage() {}
		
		/// <summary>
		/// Null by default, and then not written. A reader that gets no tag 1 leaves awardItem
		/// null, so using it needs a null check.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _awardItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem awardItem
		{
			get { return _awardItem; }
			set { _awardItem = value; }
		}
  
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// dayEndSell reads back as 0 whenever the sender left it at 0 or did not send it.
		/// </summary>
		private int _dayEndSell = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dayEndSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayEndSell
		{
			get { return _dayEndSell; }
			set { _dayEndSell = value; }
		}
		/// <summary>
		/// Holds unknown tags so they are written back unchanged on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
