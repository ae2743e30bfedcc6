/*
 * Entry of the signItem list in C0910_SignPanelRespMessage, holding an indexId, an int signState,
 * a sameDay flag and a TokenAndGoodsItem reward as protobuf fields 1 to 4. Every member is
 * optional, and an entry with all defaults encodes to an empty body.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SignItem")]
	public class SignItem : global::ProtoBuf.IExtensible
	{
		public SignItem() {}

		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		private int _signState = default(int);
		/// <summary>
		/// signState is a raw int with no enum attached, so any value the sender writes arrives
		/// unchanged. A value of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int signState
		{
			get { return _signState; }
			set { _signState = value; }
		}

		/// <summary>
		/// _sameDay has no initializer, so it starts false, which also matches its DefaultValue.
		/// False is therefore never written.
		/// </summary>
		private bool _sameDay;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sameDay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool sameDay
		{
			get { return _sameDay; }
			set { _sameDay = value; }
		}

		/// <summary>
		/// Unlike the other nested members here, reward has no DefaultValue attribute. It still
		/// starts null, and a null reference is not serialized, so an absent field 4 leaves it
		/// null.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _reward = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
