/*
 * Carries five optional fields under tags 1 to 5: an AttriTypeValueItem, an int battleScore, a
 * bool canStage, a string info and an int result. All but the first carry a DefaultValue and are
 * left off the wire at that default, so a receiver cannot tell an explicit false, 0 or empty info
 * from an absent field.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0841_ElixirUseGoodsRespMessage")]
	public class C0841_ElixirUseGoodsRespMessage : global::ProtoBuf.IExtensible
	{
		public C0841_ElixirUseGoodsRespMessage() {}

		private global::ProtoCommon.AttriTypeValueItem _attriTypeValueItem = default(global::ProtoCommon.AttriTypeValueItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.AttriTypeValueItem attriTypeValueItem
		{
			get { return _attriTypeValueItem; }
			set { _attriTypeValueItem = value; }
		}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private bool _canStage;
		/// <summary>
		/// A bool is sent as a varint: true writes 0x18 0x01 ((3 &lt;&lt; 3) | 0, then 1), while
		/// false is the default and writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canStage
		{
			get { return _canStage; }
			set { _canStage = value; }
		}

		private string _info = string.Empty;
		/// <summary>
		/// Starts empty. Tag 4 with wire type 2 gives tag byte 0x22.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _result;
		/// <summary>
		/// result is a plain int, so this class gives no meaning to particular values, and 0 is
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
