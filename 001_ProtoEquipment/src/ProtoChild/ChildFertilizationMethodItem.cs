/*
 * Bundles a nested goods message, three ints and a name into one protobuf-net message with tags 1
 * to 5. The class enforces no range or relation among cost, probability and id.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildFertilizationMethodItem")]
	public class ChildFertilizationMethodItem : global::ProtoBuf.IExtensible
	{
		public ChildFertilizationMethodItem() {}

		/// <summary>
		/// This member is null by default. When it is null the serializer writes nothing for tag 1,
		/// so a reader gets null back and must check before using it.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _costGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"costGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem costGoodsItem
		{
			get { return _costGoodsItem; }
			set { _costGoodsItem = value; }
		}

		private int _costStamina;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"costStamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int costStamina
		{
			get { return _costStamina; }
			set { _costStamina = value; }
		}

		private int _id;
		/// <summary>
		/// Reader and writer must agree on these tag numbers. Renumbering a member breaks decoding
		/// of data written with the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _probability;
		/// <summary>
		/// No range is enforced here, so any int round-trips, including negatives. A negative value
		/// costs ten varint bytes under TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int probability
		{
			get { return _probability; }
			set { _probability = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
