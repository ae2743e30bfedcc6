/*
 * Four optional fields at tags 1 to 4: a bool result, an int num, a TokenAndGoodsItem reward and
 * an info string. Any field holding its default is left off the wire, so a reader sees false, 0,
 * null or an empty string for it.
 */
using System;
using System.Collections.Generic;
namespace ProtoSeance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0871_SeanceChoiceRespMessage")]
	public class C0871_SeanceChoiceRespMessage : global::ProtoBuf.IExtensible
	{
		public C0871_SeanceChoiceRespMessage() {}

		private bool _result = default(bool);
		/// <summary>
		/// false is the default and is not sent, so an explicit false and a missing field decode
		/// the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _num = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// Nested message that stays null when tag 3 is absent, so readers must check it before
		/// use.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _rewardItems = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem rewardItems
		{
			get { return _rewardItems; }
			set { _rewardItems = value; }
		}
		/// <summary>
		/// Starts as an empty string, not null, and an empty value is not written.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
