/*
 * Carries a result as a protobuf-net contract with five optional ints, one float and two repeated
 * ArenaNvNResultItem lists, tagged 1 to 8. The tags follow the alphabetical order of the field
 * names, not any grouping by meaning. A new field therefore needs an unused number, and existing
 * tags must never be shifted to keep the alphabetical order.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0689_ArenaNvNResultNotifyMessage")]
	public class C0689_ArenaNvNResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0689_ArenaNvNResultNotifyMessage() {}

		/// <summary>
		/// Like every int in this class, this field uses TwosComplement, which writes a plain
		/// varint. Small non-negative values take one or two bytes, but any negative value is
		/// sign-extended and takes ten bytes; for example, -1 is written as ten bytes.
		/// </summary>
		private int _afterIntegral;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"afterIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int afterIntegral
		{
			get { return _afterIntegral; }
			set { _afterIntegral = value; }
		}

		/// <summary>
		/// FixedSize writes the float as four raw bytes whatever its value. Because 0.0f equals the
		/// default, that value is left out entirely.
		/// </summary>
		private float _battleTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float battleTime
		{
			get { return _battleTime; }
			set { _battleTime = value; }
		}

		private int _beforeIntegral;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"beforeIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int beforeIntegral
		{
			get { return _beforeIntegral; }
			set { _beforeIntegral = value; }
		}

		/// <summary>
		/// There is no setter, so deserializing into an instance that already holds items appends
		/// to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem> _loseItem = new global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"loseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem> loseItem
		{
			get { return _loseItem; }
		}

		private int _loseScore;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int loseScore
		{
			get { return _loseScore; }
			set { _loseScore = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Has its own tag separate from loseItem, so elements of the two lists never mix on the
		/// wire, even though they share the ArenaNvNResultItem type.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem> _winItem = new global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"winItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaNvNResultItem> winItem
		{
			get { return _winItem; }
		}

		private int _winScore;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"winScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winScore
		{
			get { return _winScore; }
			set { _winScore = value; }
		}

		/// <summary>
		/// Keeps fields from tags this class does not declare, so re-serializing a decoded object
		/// keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
