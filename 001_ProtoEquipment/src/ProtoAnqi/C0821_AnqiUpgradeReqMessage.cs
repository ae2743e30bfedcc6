/*
 * Request naming one item by anqiId together with a oneKey flag, as fields 1 and 2.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0821_AnqiUpgradeReqMessage")]
	public class C0821_AnqiUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0821_AnqiUpgradeReqMessage() {}

		private int _anqiId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anqiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int anqiId
		{
			get { return _anqiId; }
			set { _anqiId = value; }
		}

		/// <summary>
		/// False is the declared default, so a request with oneKey false encodes only field 1; for
		/// example, anqiId 7 becomes the two bytes 8 and 7.
		/// </summary>
		private bool _oneKey;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oneKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool oneKey
		{
			get { return _oneKey; }
			set { _oneKey = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
