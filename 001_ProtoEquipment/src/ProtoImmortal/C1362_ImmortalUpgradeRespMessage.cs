/*
 * Response message with five optional fields: battleScore, info, instanceId, result and a nested
 * upgradeItem, on tags 1 to 5 in alphabetical order. The field named instanceId sits on tag 3 here
 * but on tag 1 in the upgrade request, so the two layouts cannot be read as each other even though
 * they share a field name. Scalars equal to their defaults are skipped when written.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1362_ImmortalUpgradeRespMessage")]
	public class C1362_ImmortalUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1362_ImmortalUpgradeRespMessage() {}

		/// <summary>
		/// battleScore is a signed 32-bit varint; a negative value encodes in ten bytes and is
		/// accepted as is.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// The same name and type as the request's tag-1 field, but matching happens on tag number,
		/// so code that copies between the two messages has to map the fields by name itself.
		/// </summary>
		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private int _result;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// This holds the same ImmortalUpgradeItem type as ImmortalItem.upgradeItem. It is written
		/// only when set, and reading a message without tag 5 leaves it at default(...).
		/// </summary>
		private global::ProtoImmortal.ImmortalUpgradeItem _upgradeItem = default(global::ProtoImmortal.ImmortalUpgradeItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoImmortal.ImmortalUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
